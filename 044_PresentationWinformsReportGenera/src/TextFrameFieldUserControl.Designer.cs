namespace Presentation.Winforms.ReportGenerator
{
	partial class TextFrameFieldUserControl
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
			if ( disposing && ( components != null ) )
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextFrameFieldUserControl));
            this._mainPanel = new System.Windows.Forms.Panel();
            this.btnBindingShowItem = new System.Windows.Forms.Button();
            this.ilBindings = new System.Windows.Forms.ImageList(this.components);
            this.btnBindingShowTextFrame = new System.Windows.Forms.Button();
            this.lShowItem = new System.Windows.Forms.Label();
            this.lShowTextFrame = new System.Windows.Forms.Label();
            this.btnBindingList = new System.Windows.Forms.Button();
            this.tbList = new System.Windows.Forms.TextBox();
            this.lList = new System.Windows.Forms.Label();
            this.lTitle = new System.Windows.Forms.Label();
            this.pbTitle = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cmsList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiListNone = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiListScript = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiListContext = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiListCustom = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsEvents = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiEventNone = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEventScript = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEventCustom = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEventParameter = new System.Windows.Forms.ToolStripMenuItem();
            this._mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitle)).BeginInit();
            this.cmsList.SuspendLayout();
            this.cmsEvents.SuspendLayout();
            this.SuspendLayout();
            // 
            // _mainPanel
            // 
            this._mainPanel.AutoScroll = true;
            this._mainPanel.Controls.Add(this.btnBindingShowItem);
            this._mainPanel.Controls.Add(this.btnBindingShowTextFrame);
            this._mainPanel.Controls.Add(this.lShowItem);
            this._mainPanel.Controls.Add(this.lShowTextFrame);
            this._mainPanel.Controls.Add(this.btnBindingList);
            this._mainPanel.Controls.Add(this.tbList);
            this._mainPanel.Controls.Add(this.lList);
            this._mainPanel.Controls.Add(this.lTitle);
            this._mainPanel.Controls.Add(this.pbTitle);
            this._mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._mainPanel.Location = new System.Drawing.Point(0, 0);
            this._mainPanel.Name = "_mainPanel";
            this._mainPanel.Padding = new System.Windows.Forms.Padding(10);
            this._mainPanel.Size = new System.Drawing.Size(280, 110);
            this._mainPanel.TabIndex = 10;
            // 
            // btnBindingShowItem
            // 
            this.btnBindingShowItem.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.btnBindingShowItem.FlatAppearance.BorderSize = 0;
            this.btnBindingShowItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBindingShowItem.ImageIndex = 0;
            this.btnBindingShowItem.ImageList = this.ilBindings;
            this.btnBindingShowItem.Location = new System.Drawing.Point(253, 82);
            this.btnBindingShowItem.Name = "btnBindingShowItem";
            this.btnBindingShowItem.Size = new System.Drawing.Size(24, 24);
            this.btnBindingShowItem.TabIndex = 27;
            this.btnBindingShowItem.UseVisualStyleBackColor = true;
            this.btnBindingShowItem.Click += new System.EventHandler(this.evBindingShowItem);
            // 
            // ilBindings
            // 
            this.ilBindings.ImageStream = ( (System.Windows.Forms.ImageListStreamer)( resources.GetObject("ilBindings.ImageStream") ) );
            this.ilBindings.TransparentColor = System.Drawing.Color.Transparent;
            this.ilBindings.Images.SetKeyName(0, "icons8-unchecked-checkbox-none-16.png");
            this.ilBindings.Images.SetKeyName(1, "icons8-unchecked-checkbox-script-16.png");
            this.ilBindings.Images.SetKeyName(2, "icons8-unchecked-checkbox-context-16.png");
            this.ilBindings.Images.SetKeyName(3, "icons8-unchecked-checkbox-custom-16.png");
            this.ilBindings.Images.SetKeyName(4, "icons8-unchecked-checkbox-script-parent-16.png");
            this.ilBindings.Images.SetKeyName(5, "icons8-unchecked-checkbox-context-parent-16.png");
            this.ilBindings.Images.SetKeyName(6, "icons8-unchecked-checkbox-custom-parent-16.png");
            this.ilBindings.Images.SetKeyName(7, "icons8-unchecked-checkbox-parameter-16.png");
            // 
            // btnBindingShowTextFrame
            // 
            this.btnBindingShowTextFrame.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.btnBindingShowTextFrame.FlatAppearance.BorderSize = 0;
            this.btnBindingShowTextFrame.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBindingShowTextFrame.ImageIndex = 0;
            this.btnBindingShowTextFrame.ImageList = this.ilBindings;
            this.btnBindingShowTextFrame.Location = new System.Drawing.Point(253, 57);
            this.btnBindingShowTextFrame.Name = "btnBindingShowTextFrame";
            this.btnBindingShowTextFrame.Size = new System.Drawing.Size(24, 24);
            this.btnBindingShowTextFrame.TabIndex = 26;
            this.btnBindingShowTextFrame.UseVisualStyleBackColor = true;
            this.btnBindingShowTextFrame.Click += new System.EventHandler(this.evBindingShowTable);
            // 
            // lShowItem
            // 
            this.lShowItem.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.lShowItem.Location = new System.Drawing.Point(3, 82);
            this.lShowItem.Name = "lShowItem";
            this.lShowItem.Size = new System.Drawing.Size(244, 22);
            this.lShowItem.TabIndex = 25;
            this.lShowItem.Text = "__Show items";
            this.lShowItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lShowTextFrame
            // 
            this.lShowTextFrame.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.lShowTextFrame.Location = new System.Drawing.Point(3, 57);
            this.lShowTextFrame.Name = "lShowTextFrame";
            this.lShowTextFrame.Size = new System.Drawing.Size(244, 22);
            this.lShowTextFrame.TabIndex = 24;
            this.lShowTextFrame.Text = "__Show text frame";
            this.lShowTextFrame.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnBindingList
            // 
            this.btnBindingList.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.btnBindingList.FlatAppearance.BorderSize = 0;
            this.btnBindingList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBindingList.ImageIndex = 0;
            this.btnBindingList.ImageList = this.ilBindings;
            this.btnBindingList.Location = new System.Drawing.Point(253, 30);
            this.btnBindingList.Name = "btnBindingList";
            this.btnBindingList.Size = new System.Drawing.Size(24, 24);
            this.btnBindingList.TabIndex = 20;
            this.btnBindingList.UseVisualStyleBackColor = true;
            this.btnBindingList.Click += new System.EventHandler(this.evBindingList);
            // 
            // tbList
            // 
            this.tbList.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.tbList.Location = new System.Drawing.Point(64, 34);
            this.tbList.Name = "tbList";
            this.tbList.ReadOnly = true;
            this.tbList.Size = new System.Drawing.Size(183, 20);
            this.tbList.TabIndex = 19;
            // 
            // lList
            // 
            this.lList.Location = new System.Drawing.Point(3, 32);
            this.lList.Name = "lList";
            this.lList.Size = new System.Drawing.Size(55, 22);
            this.lList.TabIndex = 18;
            this.lList.Text = "__List:";
            this.lList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lTitle
            // 
            this.lTitle.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.lTitle.Location = new System.Drawing.Point(33, 4);
            this.lTitle.Name = "lTitle";
            this.lTitle.Size = new System.Drawing.Size(146, 23);
            this.lTitle.TabIndex = 15;
            this.lTitle.Text = "__Text frame";
            this.lTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbTitle
            // 
            this.pbTitle.Image = ( (System.Drawing.Image)( resources.GetObject("pbTitle.Image") ) );
            this.pbTitle.Location = new System.Drawing.Point(3, 3);
            this.pbTitle.Name = "pbTitle";
            this.pbTitle.Size = new System.Drawing.Size(24, 24);
            this.pbTitle.TabIndex = 13;
            this.pbTitle.TabStop = false;
            // 
            // cmsList
            // 
            this.cmsList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiListNone,
            this.tsmiListScript,
            this.tsmiListContext,
            this.tsmiListCustom});
            this.cmsList.Name = "cmsList";
            this.cmsList.Size = new System.Drawing.Size(151, 92);
            this.cmsList.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.evBindingListTypeSelected);
            // 
            // tsmiListNone
            // 
            this.tsmiListNone.Image = ( (System.Drawing.Image)( resources.GetObject("tsmiListNone.Image") ) );
            this.tsmiListNone.Name = "tsmiListNone";
            this.tsmiListNone.Size = new System.Drawing.Size(150, 22);
            this.tsmiListNone.Text = "__None";
            // 
            // tsmiListScript
            // 
            this.tsmiListScript.Image = ( (System.Drawing.Image)( resources.GetObject("tsmiListScript.Image") ) );
            this.tsmiListScript.Name = "tsmiListScript";
            this.tsmiListScript.Size = new System.Drawing.Size(150, 22);
            this.tsmiListScript.Text = "__Script";
            // 
            // tsmiListContext
            // 
            this.tsmiListContext.Image = ( (System.Drawing.Image)( resources.GetObject("tsmiListContext.Image") ) );
            this.tsmiListContext.Name = "tsmiListContext";
            this.tsmiListContext.Size = new System.Drawing.Size(150, 22);
            this.tsmiListContext.Text = "__Context Tree";
            // 
            // tsmiListCustom
            // 
            this.tsmiListCustom.Image = ( (System.Drawing.Image)( resources.GetObject("tsmiListCustom.Image") ) );
            this.tsmiListCustom.Name = "tsmiListCustom";
            this.tsmiListCustom.Size = new System.Drawing.Size(150, 22);
            this.tsmiListCustom.Text = "__Custom";
            // 
            // cmsEvents
            // 
            this.cmsEvents.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiEventNone,
            this.tsmiEventScript,
            this.tsmiEventCustom,
            this.tsmiEventParameter});
            this.cmsEvents.Name = "cmsEvents";
            this.cmsEvents.Size = new System.Drawing.Size(153, 114);
            this.cmsEvents.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.evBindingEventTypeSelected);
            // 
            // tsmiEventNone
            // 
            this.tsmiEventNone.Image = ( (System.Drawing.Image)( resources.GetObject("tsmiEventNone.Image") ) );
            this.tsmiEventNone.Name = "tsmiEventNone";
            this.tsmiEventNone.Size = new System.Drawing.Size(152, 22);
            this.tsmiEventNone.Text = "__None";
            // 
            // tsmiEventScript
            // 
            this.tsmiEventScript.Image = ( (System.Drawing.Image)( resources.GetObject("tsmiEventScript.Image") ) );
            this.tsmiEventScript.Name = "tsmiEventScript";
            this.tsmiEventScript.Size = new System.Drawing.Size(152, 22);
            this.tsmiEventScript.Text = "__Script";
            // 
            // tsmiEventCustom
            // 
            this.tsmiEventCustom.Image = ( (System.Drawing.Image)( resources.GetObject("tsmiEventCustom.Image") ) );
            this.tsmiEventCustom.Name = "tsmiEventCustom";
            this.tsmiEventCustom.Size = new System.Drawing.Size(152, 22);
            this.tsmiEventCustom.Text = "__Custom";
            // 
            // tsmiEventParameter
            // 
            this.tsmiEventParameter.Image = ( (System.Drawing.Image)( resources.GetObject("tsmiEventParameter.Image") ) );
            this.tsmiEventParameter.Name = "tsmiEventParameter";
            this.tsmiEventParameter.Size = new System.Drawing.Size(152, 22);
            this.tsmiEventParameter.Text = "__Parameter";
            // 
            // TextFrameFieldUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this._mainPanel);
            this.MinimumSize = new System.Drawing.Size(280, 110);
            this.Name = "TextFrameFieldUserControl";
            this.Size = new System.Drawing.Size(280, 110);
            this._mainPanel.ResumeLayout(false);
            this._mainPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitle)).EndInit();
            this.cmsList.ResumeLayout(false);
            this.cmsEvents.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		private System.Windows.Forms.Panel _mainPanel;
		private System.Windows.Forms.PictureBox pbTitle;
		private System.Windows.Forms.ImageList ilBindings;
		private System.Windows.Forms.Label lTitle;
		private System.Windows.Forms.Button btnBindingList;
		private System.Windows.Forms.TextBox tbList;
		private System.Windows.Forms.Label lList;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.ContextMenuStrip cmsList;
		private System.Windows.Forms.ContextMenuStrip cmsEvents;
		private System.Windows.Forms.ToolStripMenuItem tsmiListNone;
		private System.Windows.Forms.ToolStripMenuItem tsmiListScript;
		private System.Windows.Forms.ToolStripMenuItem tsmiListContext;
		private System.Windows.Forms.ToolStripMenuItem tsmiListCustom;
		private System.Windows.Forms.ToolStripMenuItem tsmiEventNone;
		private System.Windows.Forms.ToolStripMenuItem tsmiEventScript;
		private System.Windows.Forms.ToolStripMenuItem tsmiEventCustom;
		private System.Windows.Forms.Button btnBindingShowItem;
		private System.Windows.Forms.Button btnBindingShowTextFrame;
		private System.Windows.Forms.Label lShowItem;
		private System.Windows.Forms.Label lShowTextFrame;
        private System.Windows.Forms.ToolStripMenuItem tsmiEventParameter;
    }
}
