namespace Presentation.StaticConstruction.Dialog.Geometry
{
	partial class SupportsFixationForm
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

		#region Component Designer generated code

		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this.gbTopBottom = new System.Windows.Forms.GroupBox();
			this.lBottom = new System.Windows.Forms.Label();
			this.lTop = new System.Windows.Forms.Label();
			this.cbBottom = new System.Windows.Forms.ComboBox();
			this.cbTop = new System.Windows.Forms.ComboBox();
			this.gbIntermediate = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.GridViewPanel2 = new DevComponents.DotNetBar.Controls.DataGridViewX();
			this.GridViewPanel1 = new DevComponents.DotNetBar.Controls.DataGridViewX();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lPanel1 = new System.Windows.Forms.Label();
			this.tbPanel1 = new System.Windows.Forms.TextBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.tbPanel2 = new System.Windows.Forms.TextBox();
			this.lPanel2 = new System.Windows.Forms.Label();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.gbTopBottom.SuspendLayout();
			this.gbIntermediate.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.GridViewPanel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.GridViewPanel1)).BeginInit();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbTopBottom
			// 
			this.gbTopBottom.Controls.Add(this.lBottom);
			this.gbTopBottom.Controls.Add(this.lTop);
			this.gbTopBottom.Controls.Add(this.cbBottom);
			this.gbTopBottom.Controls.Add(this.cbTop);
			this.gbTopBottom.Location = new System.Drawing.Point(3, 3);
			this.gbTopBottom.MinimumSize = new System.Drawing.Size(240, 0);
			this.gbTopBottom.Name = "gbTopBottom";
			this.gbTopBottom.Size = new System.Drawing.Size(240, 75);
			this.gbTopBottom.TabIndex = 0;
			this.gbTopBottom.TabStop = false;
			this.gbTopBottom.Text = "__Edges";
			// 
			// lBottom
			// 
			this.lBottom.AutoSize = true;
			this.lBottom.Location = new System.Drawing.Point(6, 49);
			this.lBottom.MaximumSize = new System.Drawing.Size(110, 0);
			this.lBottom.Name = "lBottom";
			this.lBottom.Size = new System.Drawing.Size(46, 13);
			this.lBottom.TabIndex = 2;
			this.lBottom.Text = "_Bottom";
			// 
			// lTop
			// 
			this.lTop.AutoSize = true;
			this.lTop.Location = new System.Drawing.Point(6, 22);
			this.lTop.MaximumSize = new System.Drawing.Size(110, 0);
			this.lTop.Name = "lTop";
			this.lTop.Size = new System.Drawing.Size(32, 13);
			this.lTop.TabIndex = 1;
			this.lTop.Text = "_Top";
			// 
			// cbBottom
			// 
			this.cbBottom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbBottom.FormattingEnabled = true;
			this.cbBottom.Location = new System.Drawing.Point(125, 46);
			this.cbBottom.Name = "cbBottom";
			this.cbBottom.Size = new System.Drawing.Size(100, 21);
			this.cbBottom.TabIndex = 1;
			this.cbBottom.SelectedIndexChanged += new System.EventHandler(this.cb_SelectedIndexChanged);
			// 
			// cbTop
			// 
			this.cbTop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbTop.FormattingEnabled = true;
			this.cbTop.Location = new System.Drawing.Point(125, 19);
			this.cbTop.Name = "cbTop";
			this.cbTop.Size = new System.Drawing.Size(100, 21);
			this.cbTop.TabIndex = 0;
			this.cbTop.SelectedIndexChanged += new System.EventHandler(this.cb_SelectedIndexChanged);
			// 
			// gbIntermediate
			// 
			this.gbIntermediate.AutoSize = true;
			this.gbIntermediate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.gbIntermediate.Controls.Add(this.tableLayoutPanel2);
			this.gbIntermediate.Location = new System.Drawing.Point(3, 84);
			this.gbIntermediate.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
			this.gbIntermediate.MinimumSize = new System.Drawing.Size(240, 0);
			this.gbIntermediate.Name = "gbIntermediate";
			this.gbIntermediate.Padding = new System.Windows.Forms.Padding(3, 3, 0, 0);
			this.gbIntermediate.Size = new System.Drawing.Size(240, 213);
			this.gbIntermediate.TabIndex = 2;
			this.gbIntermediate.TabStop = false;
			this.gbIntermediate.Text = "__Intermediate";
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.AutoSize = true;
			this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel2.ColumnCount = 1;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.Controls.Add(this.GridViewPanel2, 0, 3);
			this.tableLayoutPanel2.Controls.Add(this.GridViewPanel1, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.panel1, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.panel2, 0, 2);
			this.tableLayoutPanel2.Location = new System.Drawing.Point(2, 19);
			this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
			this.tableLayoutPanel2.MinimumSize = new System.Drawing.Size(236, 0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 4;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.Size = new System.Drawing.Size(236, 181);
			this.tableLayoutPanel2.TabIndex = 6;
			// 
			// GridViewPanel2
			// 
			this.GridViewPanel2.AllowUserToAddRows = false;
			this.GridViewPanel2.AllowUserToDeleteRows = false;
			this.GridViewPanel2.AllowUserToResizeColumns = false;
			this.GridViewPanel2.AllowUserToResizeRows = false;
			this.GridViewPanel2.BackgroundColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.GridViewPanel2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.GridViewPanel2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.GridViewPanel2.DefaultCellStyle = dataGridViewCellStyle1;
			this.GridViewPanel2.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
			this.GridViewPanel2.Location = new System.Drawing.Point(2, 131);
			this.GridViewPanel2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 0);
			this.GridViewPanel2.Name = "GridViewPanel2";
			this.GridViewPanel2.PaintEnhancedSelection = false;
			this.GridViewPanel2.RowHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.GridViewPanel2.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.GridViewPanel2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.GridViewPanel2.Size = new System.Drawing.Size(228, 50);
			this.GridViewPanel2.TabIndex = 1;
			this.GridViewPanel2.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.GridViewPanel2_CellBeginEdit);
			this.GridViewPanel2.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridView_CellEnter);
			this.GridViewPanel2.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridView_CellValueChanged);
			this.GridViewPanel2.CurrentCellDirtyStateChanged += new System.EventHandler(this.GridViewPanel_CurrentCellDirtyStateChanged);
			this.GridViewPanel2.Scroll += new System.Windows.Forms.ScrollEventHandler(this.GridView_Scroll);
			this.GridViewPanel2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GridView_KeyDown);
			this.GridViewPanel2.Leave += new System.EventHandler(this.GridViewPanel_Leave);
			// 
			// GridViewPanel1
			// 
			this.GridViewPanel1.AllowUserToAddRows = false;
			this.GridViewPanel1.AllowUserToDeleteRows = false;
			this.GridViewPanel1.AllowUserToResizeColumns = false;
			this.GridViewPanel1.AllowUserToResizeRows = false;
			this.GridViewPanel1.BackgroundColor = System.Drawing.SystemColors.Window;
			this.GridViewPanel1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.GridViewPanel1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.GridViewPanel1.DefaultCellStyle = dataGridViewCellStyle1;
			this.GridViewPanel1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
			this.GridViewPanel1.Location = new System.Drawing.Point(2, 41);
			this.GridViewPanel1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 0);
			this.GridViewPanel1.Name = "GridViewPanel1";
			this.GridViewPanel1.PaintEnhancedSelection = false;
			this.GridViewPanel1.RowHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.GridViewPanel1.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.GridViewPanel1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.GridViewPanel1.Size = new System.Drawing.Size(228, 50);
			this.GridViewPanel1.TabIndex = 0;
			this.GridViewPanel1.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.GridViewPanel1_CellBeginEdit);
			this.GridViewPanel1.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridView_CellEnter);
			this.GridViewPanel1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridView_CellValueChanged);
			this.GridViewPanel1.CurrentCellDirtyStateChanged += new System.EventHandler(this.GridViewPanel_CurrentCellDirtyStateChanged);
			this.GridViewPanel1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.GridView_Scroll);
			this.GridViewPanel1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GridView_KeyDown);
			this.GridViewPanel1.Leave += new System.EventHandler(this.GridViewPanel_Leave);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lPanel1);
			this.panel1.Controls.Add(this.tbPanel1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(3, 3);
			this.panel1.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(233, 32);
			this.panel1.TabIndex = 5;
			// 
			// lPanel1
			// 
			this.lPanel1.AutoSize = true;
			this.lPanel1.Location = new System.Drawing.Point(3, 6);
			this.lPanel1.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this.lPanel1.MaximumSize = new System.Drawing.Size(110, 0);
			this.lPanel1.Name = "lPanel1";
			this.lPanel1.Size = new System.Drawing.Size(55, 13);
			this.lPanel1.TabIndex = 1;
			this.lPanel1.Text = "__Panel 1";
			// 
			// tbPanel1
			// 
			this.tbPanel1.Location = new System.Drawing.Point(120, 6);
			this.tbPanel1.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
			this.tbPanel1.Name = "tbPanel1";
			this.tbPanel1.Size = new System.Drawing.Size(100, 20);
			this.tbPanel1.TabIndex = 0;
			this.tbPanel1.Text = "0";
			this.tbPanel1.TextChanged += new System.EventHandler(this.tbPanel1_TextChanged);
			this.tbPanel1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.tbPanel2);
			this.panel2.Controls.Add(this.lPanel2);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(3, 94);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(230, 31);
			this.panel2.TabIndex = 6;
			// 
			// tbPanel2
			// 
			this.tbPanel2.Location = new System.Drawing.Point(120, 6);
			this.tbPanel2.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
			this.tbPanel2.Name = "tbPanel2";
			this.tbPanel2.Size = new System.Drawing.Size(100, 20);
			this.tbPanel2.TabIndex = 0;
			this.tbPanel2.Text = "0";
			this.tbPanel2.TextChanged += new System.EventHandler(this.tbPanel2_TextChanged);
			this.tbPanel2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
			// 
			// lPanel2
			// 
			this.lPanel2.AutoSize = true;
			this.lPanel2.Location = new System.Drawing.Point(3, 6);
			this.lPanel2.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this.lPanel2.MaximumSize = new System.Drawing.Size(110, 0);
			this.lPanel2.Name = "lPanel2";
			this.lPanel2.Size = new System.Drawing.Size(55, 13);
			this.lPanel2.TabIndex = 1;
			this.lPanel2.Text = "__Panel 2";
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.Controls.Add(this.gbTopBottom, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.gbIntermediate, 0, 1);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 3);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(246, 303);
			this.tableLayoutPanel1.TabIndex = 3;
			// 
			// SupportsFixationForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "SupportsFixationForm";
			this.Size = new System.Drawing.Size(249, 309);
			this.gbTopBottom.ResumeLayout(false);
			this.gbTopBottom.PerformLayout();
			this.gbIntermediate.ResumeLayout(false);
			this.gbIntermediate.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.GridViewPanel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.GridViewPanel1)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.GroupBox gbTopBottom;
		private System.Windows.Forms.GroupBox gbIntermediate;
		private System.Windows.Forms.Label lBottom;
		private System.Windows.Forms.Label lTop;
		private System.Windows.Forms.ComboBox cbBottom;
		private System.Windows.Forms.ComboBox cbTop;
		private DevComponents.DotNetBar.Controls.DataGridViewX GridViewPanel1;
		private System.Windows.Forms.Label lPanel1;
		private System.Windows.Forms.TextBox tbPanel1;
		private DevComponents.DotNetBar.Controls.DataGridViewX GridViewPanel2;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.Label lPanel2;
		private System.Windows.Forms.TextBox tbPanel2;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
	}
}
