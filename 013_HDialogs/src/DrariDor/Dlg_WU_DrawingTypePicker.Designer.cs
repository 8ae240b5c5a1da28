namespace DrariDor
{
	partial class Dlg_WU_DrawingTypePicker
	{
		private global::System.ComponentModel.IContainer components;
		private global::System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private global::HGraphicsViewer.HGraphicsViewerControl gvPreview;
		private global::System.Windows.Forms.TreeView dgTreeView;
		private global::System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private global::System.Windows.Forms.Button buttonView1;
		private global::System.Windows.Forms.Button buttonView2;
		private global::System.Windows.Forms.Button buttonView3;
		private global::System.Windows.Forms.Button buttonView4;
		private global::System.Windows.Forms.Button buttonView5;
		private global::System.Windows.Forms.Button buttonView6;
		private global::System.Windows.Forms.SplitContainer splitContainer1;
		private global::System.Windows.Forms.ImageList imageList1;
		private global::System.Windows.Forms.Panel panel1;
		private global::System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private global::System.Windows.Forms.ComboBox cbTypes;
		private global::System.Windows.Forms.Label labelFilter;
		private global::System.Windows.Forms.TextBox txtFilter;
		private global::System.Windows.Forms.CheckBox withIDCheckBox;

		protected override void Dispose (bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent ()
		{
			this.components = new global::System.ComponentModel.Container();
			global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(Dlg_WU_DrawingTypePicker));
			this.tableLayoutPanel1 = new global::System.Windows.Forms.TableLayoutPanel();
			this.splitContainer1 = new global::System.Windows.Forms.SplitContainer();
			this.gvPreview = new global::HGraphicsViewer.HGraphicsViewerControl();
			this.dgTreeView = new global::System.Windows.Forms.TreeView();
			this.imageList1 = new global::System.Windows.Forms.ImageList(this.components);
			this.panel1 = new global::System.Windows.Forms.Panel();
			this.tableLayoutPanel2 = new global::System.Windows.Forms.TableLayoutPanel();
			this.cbTypes = new global::System.Windows.Forms.ComboBox();
			this.labelFilter = new global::System.Windows.Forms.Label();
			this.txtFilter = new global::System.Windows.Forms.TextBox();
			this.withIDCheckBox = new global::System.Windows.Forms.CheckBox();
			this.flowLayoutPanel1 = new global::System.Windows.Forms.FlowLayoutPanel();
			this.buttonView1 = new global::System.Windows.Forms.Button();
			this.buttonView2 = new global::System.Windows.Forms.Button();
			this.buttonView3 = new global::System.Windows.Forms.Button();
			this.buttonView4 = new global::System.Windows.Forms.Button();
			this.buttonView5 = new global::System.Windows.Forms.Button();
			this.buttonView6 = new global::System.Windows.Forms.Button();
			this.tableLayoutPanel1.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.splitContainer1, 0, 1);
			this.tableLayoutPanel1.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new global::System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 29F));
			this.tableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel1.Size = new global::System.Drawing.Size(253, 588);
			this.tableLayoutPanel1.TabIndex = 1;
			this.tableLayoutPanel1.Paint += new global::System.Windows.Forms.PaintEventHandler(this.tableLayoutPanel1_Paint);
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new global::System.Drawing.Point(3, 32);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = global::System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.gvPreview);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.dgTreeView);
			this.splitContainer1.Panel2.Controls.Add(this.panel1);
			this.splitContainer1.Panel2.Controls.Add(this.flowLayoutPanel1);
			this.splitContainer1.Panel2.Padding = new global::System.Windows.Forms.Padding(3);
			this.splitContainer1.Size = new global::System.Drawing.Size(247, 553);
			this.splitContainer1.SplitterDistance = 167;
			this.splitContainer1.TabIndex = 8;
			// 
			// gvPreview
			// 
			this.gvPreview.BackColor = global::System.Drawing.Color.Gray;
			this.gvPreview.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.gvPreview.Location = new global::System.Drawing.Point(0, 0);
			this.gvPreview.Name = "gvPreview";
			this.gvPreview.Size = new global::System.Drawing.Size(247, 167);
			this.gvPreview.TabIndex = 3;
			this.gvPreview.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.gvPreview_MouseDown);
			// 
			// dgTreeView
			// 
			this.dgTreeView.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.dgTreeView.ImageIndex = 0;
			this.dgTreeView.ImageList = this.imageList1;
			this.dgTreeView.Location = new global::System.Drawing.Point(3, 149);
			this.dgTreeView.Name = "dgTreeView";
			this.dgTreeView.SelectedImageIndex = 0;
			this.dgTreeView.Size = new global::System.Drawing.Size(241, 230);
			this.dgTreeView.TabIndex = 6;
			this.dgTreeView.AfterSelect += new global::System.Windows.Forms.TreeViewEventHandler(this.dgTreeView_AfterSelect);
			this.dgTreeView.Leave += new global::System.EventHandler(this.dgTreeView_Leave);
			this.dgTreeView.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.dgTreeView_MouseDown);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((global::System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = global::System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "piece_art_cond.ico");
			this.imageList1.Images.SetKeyName(1, "kantentyp.ico");
			this.imageList1.Images.SetKeyName(2, "langartikel.ico");
			this.imageList1.Images.SetKeyName(3, "Drawing-16.png");
			this.imageList1.Images.SetKeyName(4, "Glass.png");
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.tableLayoutPanel2);
			this.panel1.Dock = global::System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new global::System.Drawing.Point(3, 69);
			this.panel1.Name = "panel1";
			this.panel1.Size = new global::System.Drawing.Size(241, 80);
			this.panel1.TabIndex = 8;
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.ColumnCount = 2;
			this.tableLayoutPanel2.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel2.Controls.Add(this.cbTypes, 0, 2);
			this.tableLayoutPanel2.Controls.Add(this.labelFilter, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.txtFilter, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.withIDCheckBox, 1, 2);
			this.tableLayoutPanel2.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel2.Location = new global::System.Drawing.Point(0, 0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 3;
			this.tableLayoutPanel2.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel2.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutPanel2.Size = new global::System.Drawing.Size(241, 80);
			this.tableLayoutPanel2.TabIndex = 0;
			// 
			// cbTypes
			// 
			this.cbTypes.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.cbTypes.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbTypes.FormattingEnabled = true;
			this.cbTypes.Location = new global::System.Drawing.Point(3, 55);
			this.cbTypes.MaximumSize = new global::System.Drawing.Size(167, 0);
			this.cbTypes.Name = "cbTypes";
			this.cbTypes.Size = new global::System.Drawing.Size(167, 21);
			this.cbTypes.TabIndex = 16;
			this.cbTypes.SelectedIndexChanged += new global::System.EventHandler(this.cbTypes_SelectedIndexChanged);
			this.cbTypes.Click += new global::System.EventHandler(this.cbTypes_Click);
			this.cbTypes.VisibleChanged += new global::System.EventHandler(this.cbTypes_VisibleChanged);
			// 
			// labelFilter
			// 
			this.labelFilter.AutoSize = true;
			this.tableLayoutPanel2.SetColumnSpan(this.labelFilter, 2);
			this.labelFilter.Dock = global::System.Windows.Forms.DockStyle.Top;
			this.labelFilter.Location = new global::System.Drawing.Point(3, 0);
			this.labelFilter.Name = "labelFilter";
			this.labelFilter.Padding = new global::System.Windows.Forms.Padding(2, 4, 2, 0);
			this.labelFilter.Size = new global::System.Drawing.Size(235, 17);
			this.labelFilter.TabIndex = 14;
			this.labelFilter.Text = "Filter list by ID Code or Description";
			// 
			// txtFilter
			// 
			this.txtFilter.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) | global::System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel2.SetColumnSpan(this.txtFilter, 2);
			this.txtFilter.Location = new global::System.Drawing.Point(3, 35);
			this.txtFilter.Name = "txtFilter";
			this.txtFilter.Size = new global::System.Drawing.Size(235, 20);
			this.txtFilter.TabIndex = 15;
			this.txtFilter.TextChanged += new global::System.EventHandler(this.txtFilter_TextChanged);
			// 
			// withIDCheckBox
			// 
			this.withIDCheckBox.AutoSize = true;
			this.withIDCheckBox.Checked = true;
			this.withIDCheckBox.CheckState = global::System.Windows.Forms.CheckState.Checked;
			this.withIDCheckBox.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.withIDCheckBox.Location = new global::System.Drawing.Point(176, 55);
			this.withIDCheckBox.Name = "withIDCheckBox";
			this.withIDCheckBox.Size = new global::System.Drawing.Size(62, 22);
			this.withIDCheckBox.TabIndex = 17;
			this.withIDCheckBox.Text = "With ID";
			this.withIDCheckBox.UseVisualStyleBackColor = true;
			this.withIDCheckBox.CheckedChanged += new global::System.EventHandler(this.withIDCheckBox_CheckedChanged);
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.AutoSize = true;
			this.flowLayoutPanel1.Controls.Add(this.buttonView1);
			this.flowLayoutPanel1.Controls.Add(this.buttonView2);
			this.flowLayoutPanel1.Controls.Add(this.buttonView3);
			this.flowLayoutPanel1.Controls.Add(this.buttonView4);
			this.flowLayoutPanel1.Controls.Add(this.buttonView5);
			this.flowLayoutPanel1.Controls.Add(this.buttonView6);
			this.flowLayoutPanel1.Dock = global::System.Windows.Forms.DockStyle.Top;
			this.flowLayoutPanel1.Location = new global::System.Drawing.Point(3, 3);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new global::System.Drawing.Size(241, 66);
			this.flowLayoutPanel1.TabIndex = 7;
			// 
			// buttonView1
			// 
			this.buttonView1.AutoSize = true;
			this.buttonView1.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.buttonView1.Location = new global::System.Drawing.Point(3, 3);
			this.buttonView1.Name = "buttonView1";
			this.buttonView1.Size = new global::System.Drawing.Size(53, 27);
			this.buttonView1.TabIndex = 0;
			this.buttonView1.Text = "button1";
			this.buttonView1.UseVisualStyleBackColor = true;
			this.buttonView1.Visible = false;
			// 
			// buttonView2
			// 
			this.buttonView2.AutoSize = true;
			this.buttonView2.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.buttonView2.Location = new global::System.Drawing.Point(62, 3);
			this.buttonView2.Name = "buttonView2";
			this.buttonView2.Size = new global::System.Drawing.Size(53, 27);
			this.buttonView2.TabIndex = 1;
			this.buttonView2.Text = "button2";
			this.buttonView2.UseVisualStyleBackColor = true;
			this.buttonView2.Visible = false;
			// 
			// buttonView3
			// 
			this.buttonView3.AutoSize = true;
			this.buttonView3.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.buttonView3.Location = new global::System.Drawing.Point(121, 3);
			this.buttonView3.Name = "buttonView3";
			this.buttonView3.Size = new global::System.Drawing.Size(53, 27);
			this.buttonView3.TabIndex = 2;
			this.buttonView3.Text = "button3";
			this.buttonView3.UseVisualStyleBackColor = true;
			this.buttonView3.Visible = false;
			// 
			// buttonView4
			// 
			this.buttonView4.AutoSize = true;
			this.buttonView4.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.buttonView4.Location = new global::System.Drawing.Point(180, 3);
			this.buttonView4.Name = "buttonView4";
			this.buttonView4.Size = new global::System.Drawing.Size(53, 27);
			this.buttonView4.TabIndex = 3;
			this.buttonView4.Text = "button4";
			this.buttonView4.UseVisualStyleBackColor = true;
			this.buttonView4.Visible = false;
			// 
			// buttonView5
			// 
			this.buttonView5.AutoSize = true;
			this.buttonView5.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.buttonView5.Location = new global::System.Drawing.Point(3, 36);
			this.buttonView5.Name = "buttonView5";
			this.buttonView5.Size = new global::System.Drawing.Size(53, 27);
			this.buttonView5.TabIndex = 4;
			this.buttonView5.Text = "button5";
			this.buttonView5.UseVisualStyleBackColor = true;
			this.buttonView5.Visible = false;
			// 
			// buttonView6
			// 
			this.buttonView6.AutoSize = true;
			this.buttonView6.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.buttonView6.Location = new global::System.Drawing.Point(62, 36);
			this.buttonView6.Name = "buttonView6";
			this.buttonView6.Size = new global::System.Drawing.Size(53, 27);
			this.buttonView6.TabIndex = 5;
			this.buttonView6.Text = "button6";
			this.buttonView6.UseVisualStyleBackColor = true;
			this.buttonView6.Visible = false;
			// 
			// Dlg_WU_DrawingTypePicker
			// 
			this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "Dlg_WU_DrawingTypePicker";
			this.Size = new global::System.Drawing.Size(253, 588);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.Panel2.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
