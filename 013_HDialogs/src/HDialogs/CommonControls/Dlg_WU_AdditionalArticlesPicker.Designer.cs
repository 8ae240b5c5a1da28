namespace HDialogs.CommonControls {
    partial class Dlg_WU_AdditionalArticlesPicker {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle headerCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowHeaderCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dlg_WU_AdditionalArticlesPicker));
            this.dataGridViewAddArticles = new System.Windows.Forms.DataGridView();
            this.Image = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Quantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AdditionalRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AdditionalColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.gvPreview = new HGraphicsViewer.HGraphicsViewerControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAddArticles)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewAddArticles
            // 
            this.dataGridViewAddArticles.AllowUserToAddRows = false;
            this.dataGridViewAddArticles.AllowUserToDeleteRows = false;
            this.dataGridViewAddArticles.AllowUserToResizeColumns = false;
            this.dataGridViewAddArticles.AllowUserToResizeRows = false;
            this.dataGridViewAddArticles.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.None;
            this.dataGridViewAddArticles.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.None;
            this.dataGridViewAddArticles.AutoGenerateColumns = false;
            this.dataGridViewAddArticles.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewAddArticles.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewAddArticles.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            headerCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            headerCellStyle.BackColor = System.Drawing.SystemColors.Control;
            headerCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            headerCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewAddArticles.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.dataGridViewAddArticles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewAddArticles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.Image,
                this.Number,
                this.Description,
                this.Quantity,
                this.AdditionalRemark,
                this.AdditionalColor});
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            defaultCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            defaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewAddArticles.DefaultCellStyle = defaultCellStyle;
            this.dataGridViewAddArticles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewAddArticles.GridColor = System.Drawing.SystemColors.WindowText;
            this.dataGridViewAddArticles.Location = new System.Drawing.Point(3, 238);
            this.dataGridViewAddArticles.MultiSelect = false;
            this.dataGridViewAddArticles.Name = "dataGridViewAddArticles";
            rowHeaderCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            rowHeaderCellStyle.BackColor = System.Drawing.SystemColors.Window;
            rowHeaderCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rowHeaderCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            rowHeaderCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            rowHeaderCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            rowHeaderCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewAddArticles.RowHeadersDefaultCellStyle = rowHeaderCellStyle;
            this.dataGridViewAddArticles.RowHeadersVisible = false;
            this.dataGridViewAddArticles.RowTemplate.DividerHeight = 1;
            this.dataGridViewAddArticles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewAddArticles.Size = new System.Drawing.Size(247, 347);
            this.dataGridViewAddArticles.TabIndex = 1;
            this.dataGridViewAddArticles.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewAddArticles_CellMouseDown);
            this.dataGridViewAddArticles.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridViewAddArticles_CellPainting);
            this.dataGridViewAddArticles.SelectionChanged += new System.EventHandler(this.dataGridViewAddArticles_SelectionChanged);
            this.dataGridViewAddArticles.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dataGridViewAddArticles_MouseDoubleClick);
            this.dataGridViewAddArticles.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridViewAddArticles_CellFormatting);
            // 
            // Image
            // 
            this.Image.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Image.FillWeight = 26.41545F;
            this.Image.HeaderText = "";
            this.Image.Name = "Image";
            this.Image.ReadOnly = true;
            this.Image.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Image.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Image.Width = 24;
            // 
            // Number
            // 
            this.Number.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Number.FillWeight = 115.7087F;
            this.Number.HeaderText = "Num.";
            this.Number.Name = "Number";
            this.Number.ReadOnly = true;
            this.Number.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Number.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Number.Width = 110;
            // 
            // Description
            // 
            this.Description.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Description.FillWeight = 47.60284F;
            this.Description.HeaderText = "Descr.";
            this.Description.Name = "Description";
            this.Description.ReadOnly = true;
            this.Description.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Description.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Quantity
            // 
            this.Quantity.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Quantity.FillWeight = 46.02761F;
            this.Quantity.HeaderText = "Qty";
            this.Quantity.Name = "Quantity";
            this.Quantity.ReadOnly = true;
            this.Quantity.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Quantity.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Quantity.Width = 29;
            // 
            // AdditionalRemark
            // 
            this.AdditionalRemark.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.AdditionalRemark.FillWeight = 47.60284F;
            this.AdditionalRemark.HeaderText = "Remark";
            this.AdditionalRemark.Name = "Information";
            this.AdditionalRemark.ReadOnly = true;
            this.AdditionalRemark.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.AdditionalRemark.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // AdditionalColor
            // 
            this.AdditionalColor.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.AdditionalColor.FillWeight = 22.00284F;
            this.AdditionalColor.HeaderText = "Color";
            this.AdditionalColor.Name = "Color";
            this.AdditionalColor.ReadOnly = true;
            this.AdditionalColor.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.AdditionalColor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "piece_art_cond.ico");
            this.imageList1.Images.SetKeyName(1, "kantentyp.ico");
            this.imageList1.Images.SetKeyName(2, "langartikel.ico");
            this.imageList1.Images.SetKeyName(3, "Drawing-16.png");
            this.imageList1.Images.SetKeyName(4, "Glass.png");
            // 
            // gvPreview
            // 
            this.gvPreview.BackColor = System.Drawing.Color.Gray;
            this.gvPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvPreview.Location = new System.Drawing.Point(3, 3);
            this.gvPreview.Name = "gvPreview";
            this.gvPreview.Size = new System.Drawing.Size(247, 229);
            this.gvPreview.TabIndex = 4;
            this.gvPreview.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gvPreview_MouseDown);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.gvPreview, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.dataGridViewAddArticles, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(253, 588);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // Dlg_WU_AdditionalArticlesPicker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "Dlg_WU_AdditionalArticlesPicker";
            this.Size = new System.Drawing.Size(253, 588);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAddArticles)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dataGridViewAddArticles;
        private System.Windows.Forms.ImageList imageList1;
        private HGraphicsViewer.HGraphicsViewerControl gvPreview;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Image;
        private System.Windows.Forms.DataGridViewTextBoxColumn Number;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn Quantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn AdditionalRemark;
        private System.Windows.Forms.DataGridViewTextBoxColumn AdditionalColor;
    }
}
