namespace Ccs
{
    public partial class Dlg_WU_OrderList
    {
        private System.ComponentModel.IContainer components;

        private Presentation.Winforms.FilterableDataGridView L_List;
        private DevComponents.DotNetBar.ButtonItem MI_DeleteFromJob;
        private DevComponents.DotNetBar.ContextMenuBar MI_ContextMenuBar;
        private DevComponents.DotNetBar.ButtonItem BT_ContextMenu;
        private System.Windows.Forms.Button BT_Back;
        private System.Data.DataColumn dataColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.Panel P_List;
        private System.Data.DataSet dataSetOrders;
        private System.Data.DataTable TableOrders;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataColumn dataColumn6;
        private System.Data.DataColumn dataColumn8;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn10;
        private System.Data.DataColumn dataColumn7;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataColumn dataColumn11;
        private System.Data.DataColumn dataColumn13;
        private System.Data.DataColumn dataColumn12;
        private DevComponents.DotNetBar.ContextMenuBar contextMenuBar1;
        private DevComponents.DotNetBar.ButtonItem BT_LocalContextMenu;
        private DevComponents.DotNetBar.ButtonItem MI_Edit;
        private System.Windows.Forms.DataGridViewTextBoxColumn objectDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn TypeObject;
        private System.Windows.Forms.DataGridViewImageColumn Image;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ParentOrder;
        private System.Windows.Forms.DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn createdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn modifiedDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Ordered;
        private System.Windows.Forms.DataGridViewTextBoxColumn Addr_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Addr_dbid;
        private System.Windows.Forms.DataGridViewTextBoxColumn SortId;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dlg_WU_OrderList));
            this.dataColumn7 = new System.Data.DataColumn();
            this.P_List = new System.Windows.Forms.Panel();
            this.contextMenuBar1 = new DevComponents.DotNetBar.ContextMenuBar();
            this.BT_LocalContextMenu = new DevComponents.DotNetBar.ButtonItem();
            this.MI_Edit = new DevComponents.DotNetBar.ButtonItem();
            this.MI_DeleteFromJob = new DevComponents.DotNetBar.ButtonItem();
            this.MI_ContextMenuBar = new DevComponents.DotNetBar.ContextMenuBar();
            this.BT_ContextMenu = new DevComponents.DotNetBar.ButtonItem();
            this.L_List = new Presentation.Winforms.FilterableDataGridView();
            this.objectDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TypeObject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Image = new System.Windows.Forms.DataGridViewImageColumn();
            this.NameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ParentOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descriptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.createdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.modifiedDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Ordered = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Addr_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Addr_dbid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SortId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataSetOrders = new System.Data.DataSet();
            this.TableOrders = new System.Data.DataTable();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn11 = new System.Data.DataColumn();
            this.dataColumn12 = new System.Data.DataColumn();
            this.dataColumn13 = new System.Data.DataColumn();
            this.BT_Back = new System.Windows.Forms.Button();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.P_List.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MI_ContextMenuBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.L_List)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetOrders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TableOrders)).BeginInit();
            this.SuspendLayout();
            // 
            // dataColumn7
            // 
            this.dataColumn7.ColumnMapping = System.Data.MappingType.Hidden;
            this.dataColumn7.ColumnName = "Object";
            this.dataColumn7.DataType = typeof(object);
            // 
            // P_List
            // 
            this.P_List.AutoSize = true;
            this.P_List.Controls.Add(this.contextMenuBar1);
            this.P_List.Controls.Add(this.MI_ContextMenuBar);
            this.P_List.Controls.Add(this.BT_Back);
            this.P_List.Controls.Add(this.L_List);
            this.P_List.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P_List.Location = new System.Drawing.Point(0, 0);
            this.P_List.Name = "P_List";
            this.P_List.Size = new System.Drawing.Size(1019, 217);
            this.P_List.TabIndex = 0;
            // 
            // contextMenuBar1
            // 
            this.contextMenuBar1.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.contextMenuBar1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.contextMenuBar1.IsMaximized = false;
            this.contextMenuBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.BT_LocalContextMenu});
            this.contextMenuBar1.Location = new System.Drawing.Point(103, 98);
            this.contextMenuBar1.Name = "contextMenuBar1";
            this.contextMenuBar1.Size = new System.Drawing.Size(212, 25);
            this.contextMenuBar1.Stretch = true;
            this.contextMenuBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.contextMenuBar1.TabIndex = 4;
            this.contextMenuBar1.TabStop = false;
            this.contextMenuBar1.Text = "contextMenuBar1";
            // 
            // BT_LocalContextMenu
            // 
            this.BT_LocalContextMenu.AutoExpandOnClick = true;
            this.BT_LocalContextMenu.Name = "BT_LocalContextMenu";
            this.BT_LocalContextMenu.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.MI_Edit,
            this.MI_DeleteFromJob});
            this.BT_LocalContextMenu.Text = "BT_LocalContextMenu";
            // 
            // MI_Edit
            // 
            this.MI_Edit.Image = ((System.Drawing.Image)(resources.GetObject("MI_Edit.Image")));
            this.MI_Edit.Name = "MI_Edit";
            this.MI_Edit.Text = "__Edit";
            this.MI_Edit.Click += new System.EventHandler(this.MI_Edit_Click);
            // 
            // MI_DeleteFromJob
            // 
            this.MI_DeleteFromJob.Name = "MI_DeleteFromJob";
            this.MI_DeleteFromJob.Text = "__Delete order from database";
            this.MI_DeleteFromJob.Click += new System.EventHandler(this.MI_DeleteFromJob_Click);
            // 
            // MI_ContextMenuBar
            // 
            this.MI_ContextMenuBar.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.MI_ContextMenuBar.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.MI_ContextMenuBar.IsMaximized = false;
            this.MI_ContextMenuBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.BT_ContextMenu});
            this.MI_ContextMenuBar.Location = new System.Drawing.Point(103, 52);
            this.MI_ContextMenuBar.Name = "MI_ContextMenuBar";
            this.MI_ContextMenuBar.Size = new System.Drawing.Size(146, 25);
            this.MI_ContextMenuBar.Stretch = true;
            this.MI_ContextMenuBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.MI_ContextMenuBar.TabIndex = 3;
            this.MI_ContextMenuBar.TabStop = false;
            this.MI_ContextMenuBar.Text = "contextMenuBar1";
            // 
            // BT_ContextMenu
            // 
            this.BT_ContextMenu.AutoExpandOnClick = true;
            this.BT_ContextMenu.Name = "BT_ContextMenu";
            this.BT_ContextMenu.Text = "BT_ContextMenu";
            // 
            // L_List
            // 
            this.L_List.AllowUserToAddRows = false;
            this.L_List.AllowUserToDeleteRows = false;
            this.L_List.AllowUserToResizeRows = false;
            this.L_List.AutoGenerateColumns = false;
            this.L_List.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.L_List.BackgroundColor = System.Drawing.SystemColors.Window;
            this.L_List.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.L_List.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.L_List.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.L_List.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.L_List.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.MI_ContextMenuBar.SetContextMenuEx(this.L_List, this.BT_ContextMenu);
            this.L_List.DataMember = "TableOrders";
            this.L_List.DataSource = this.dataSetOrders;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.L_List.DefaultCellStyle = dataGridViewCellStyle2;
            this.L_List.Dock = System.Windows.Forms.DockStyle.Fill;
            this.L_List.GridColor = System.Drawing.SystemColors.WindowText;
            this.L_List.Location = new System.Drawing.Point(0, 0);
            this.L_List.Name = "L_List";
            this.L_List.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.L_List.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.L_List.RowHeadersVisible = false;
            this.L_List.RowHeadersWidth = 20;
            this.L_List.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.L_List.RowTemplate.DividerHeight = 1;
            this.L_List.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.L_List.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.L_List.Size = new System.Drawing.Size(1019, 217);
            this.L_List.TabIndex = 1;
            this.L_List.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.L_List_ColumnHeaderMouseClick);
            this.L_List.SelectionChanged += new System.EventHandler(this.GridViewList_SelectionChanged);
            this.L_List.DoubleClick += new System.EventHandler(this.TSMEdit_DoubleClick);
            this.L_List.KeyDown += new System.Windows.Forms.KeyEventHandler(this.L_List_KeyDown);
            this.L_List.MouseDown += new System.Windows.Forms.MouseEventHandler(this.L_List_MouseDown);
            // 
            // objectDataGridViewTextBoxColumn
            // 
            this.objectDataGridViewTextBoxColumn.DataPropertyName = "Object";
            this.objectDataGridViewTextBoxColumn.Name = "objectDataGridViewTextBoxColumn";
            this.objectDataGridViewTextBoxColumn.ReadOnly = true;
            this.objectDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.objectDataGridViewTextBoxColumn.Visible = false;
            // 
            // TypeObject
            // 
            this.TypeObject.DataPropertyName = "TypeObject";
            this.TypeObject.Name = "TypeObject";
            this.TypeObject.ReadOnly = true;
            this.TypeObject.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TypeObject.Visible = false;
            // 
            // Image
            // 
            this.Image.DataPropertyName = "Image";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.NullValue = null;
            this.Image.DefaultCellStyle = dataGridViewCellStyle4;
            this.Image.FillWeight = 53.30788F;
            this.Image.HeaderText = "";
            this.Image.Name = "Image";
            this.Image.ReadOnly = true;
            this.Image.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Image.ToolTipText = "Back to parent";
            // 
            // NameDataGridViewTextBoxColumn
            // 
            this.NameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.NameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            this.NameDataGridViewTextBoxColumn.FillWeight = 664.9746F;
            this.NameDataGridViewTextBoxColumn.Name = "NameDataGridViewTextBoxColumn";
            this.NameDataGridViewTextBoxColumn.ReadOnly = true;
            this.NameDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ParentOrder
            // 
            this.ParentOrder.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ParentOrder.DataPropertyName = "ParentOrder";
            this.ParentOrder.FillWeight = 53.30788F;
            this.ParentOrder.Name = "ParentOrder";
            this.ParentOrder.ReadOnly = true;
            this.ParentOrder.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // descriptionDataGridViewTextBoxColumn
            // 
            this.descriptionDataGridViewTextBoxColumn.DataPropertyName = "Description";
            this.descriptionDataGridViewTextBoxColumn.FillWeight = 266.5394F;
            this.descriptionDataGridViewTextBoxColumn.MinimumWidth = 30;
            this.descriptionDataGridViewTextBoxColumn.Name = "descriptionDataGridViewTextBoxColumn";
            this.descriptionDataGridViewTextBoxColumn.ReadOnly = true;
            this.descriptionDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // createdDataGridViewTextBoxColumn
            // 
            this.createdDataGridViewTextBoxColumn.DataPropertyName = "Created";
            this.createdDataGridViewTextBoxColumn.FillWeight = 53.30788F;
            this.createdDataGridViewTextBoxColumn.Name = "createdDataGridViewTextBoxColumn";
            this.createdDataGridViewTextBoxColumn.ReadOnly = true;
            this.createdDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // modifiedDataGridViewTextBoxColumn
            // 
            this.modifiedDataGridViewTextBoxColumn.DataPropertyName = "Modified";
            this.modifiedDataGridViewTextBoxColumn.FillWeight = 53.30788F;
            this.modifiedDataGridViewTextBoxColumn.Name = "modifiedDataGridViewTextBoxColumn";
            this.modifiedDataGridViewTextBoxColumn.ReadOnly = true;
            this.modifiedDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Ordered
            // 
            this.Ordered.DataPropertyName = "Ordered";
            this.Ordered.FillWeight = 53.30788F;
            this.Ordered.Name = "Ordered";
            this.Ordered.ReadOnly = true;
            this.Ordered.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Addr_Name
            // 
            this.Addr_Name.DataPropertyName = "Addr_Name";
            this.Addr_Name.FillWeight = 58.63867F;
            this.Addr_Name.Name = "Addr_Name";
            this.Addr_Name.ReadOnly = true;
            this.Addr_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Addr_dbid
            // 
            this.Addr_dbid.DataPropertyName = "Addr_dbid";
            this.Addr_dbid.FillWeight = 53.30788F;
            this.Addr_dbid.Name = "Addr_dbid";
            this.Addr_dbid.ReadOnly = true;
            this.Addr_dbid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // SortId
            // 
            this.SortId.DataPropertyName = "SortId";
            this.SortId.Name = "SortId";
            this.SortId.ReadOnly = true;
            this.SortId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.SortId.Visible = false;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "SortIdReverse";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.dataGridViewTextBoxColumn2.Visible = false;
            // 
            // dataSetOrders
            // 
            this.dataSetOrders.DataSetName = "dataSetOrders";
            this.dataSetOrders.Tables.AddRange(new System.Data.DataTable[] {
            this.TableOrders});
            // 
            // TableOrders
            // 
            this.TableOrders.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn7,
            this.dataColumn8,
            this.dataColumn9,
            this.dataColumn1,
            this.dataColumn10,
            this.dataColumn4,
            this.dataColumn11,
            this.dataColumn12,
            this.dataColumn13});
            this.TableOrders.TableName = "TableOrders";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "Name";
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "Description";
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "Created";
            this.dataColumn5.DataType = typeof(System.DateTime);
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "Modified";
            this.dataColumn6.DataType = typeof(System.DateTime);
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "Image";
            this.dataColumn8.DataType = typeof(object);
            // 
            // dataColumn9
            // 
            this.dataColumn9.ColumnName = "TypeObject";
            // 
            // dataColumn1
            // 
            this.dataColumn1.Caption = "Customer name";
            this.dataColumn1.ColumnName = "Addr_Name";
            // 
            // dataColumn10
            // 
            this.dataColumn10.Caption = "Customer Address Code";
            this.dataColumn10.ColumnName = "Addr_dbid";
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "Ordered";
            // 
            // dataColumn11
            // 
            this.dataColumn11.ColumnName = "SortId";
            // 
            // dataColumn12
            // 
            this.dataColumn12.ColumnName = "ParentOrder";
            // 
            // dataColumn13
            // 
            this.dataColumn13.ColumnName = "SortIdReverse";
            // 
            // BT_Back
            // 
            this.BT_Back.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BT_Back.Image = ((System.Drawing.Image)(resources.GetObject("BT_Back.Image")));
            this.BT_Back.Location = new System.Drawing.Point(0, 0);
            this.BT_Back.Name = "BT_Back";
            this.BT_Back.Size = new System.Drawing.Size(20, 20);
            this.BT_Back.TabIndex = 0;
            this.BT_Back.Click += new System.EventHandler(this.BT_Back_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Object";
            this.dataGridViewTextBoxColumn1.HeaderText = "Object";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Visible = false;
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewImageColumn1.DataPropertyName = "Image";
            this.dataGridViewImageColumn1.HeaderText = "  ";
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            // 
            // Dlg_WU_OrderList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.P_List);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "Dlg_WU_OrderList";
            this.Size = new System.Drawing.Size(1019, 217);
            this.P_List.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MI_ContextMenuBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.L_List)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetOrders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TableOrders)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
