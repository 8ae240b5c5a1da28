namespace Presentation.StaticConstruction.Dialog
{
    partial class StaticCalculationElementsForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StaticCalculationElementsForm));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gbDeadLoad = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lDeadFacadeUnits = new System.Windows.Forms.Label();
            this.lDeadRoof = new System.Windows.Forms.Label();
            this.tbDeadFacade = new System.Windows.Forms.TextBox();
            this.lDeadRoofUnits = new System.Windows.Forms.Label();
            this.lDeadFacade = new System.Windows.Forms.Label();
            this.tbDeadRoof = new System.Windows.Forms.TextBox();
            this.lDesc = new System.Windows.Forms.Label();
            this.gbPointLoads = new System.Windows.Forms.GroupBox();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnPLAdd = new System.Windows.Forms.Button();
            this.lbPointLoads = new System.Windows.Forms.ListBox();
            this.pgPointLoad = new DevComponents.DotNetBar.AdvPropertyGrid();
            this.tableLayoutPanel1.SuspendLayout();
            this.gbDeadLoad.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.gbPointLoads.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pgPointLoad)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.gbDeadLoad, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lDesc, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gbPointLoads, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.pgPointLoad, 0, 3);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(235, 339);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // gbDeadLoad
            // 
            this.gbDeadLoad.Controls.Add(this.tableLayoutPanel2);
            this.gbDeadLoad.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbDeadLoad.Location = new System.Drawing.Point(3, 40);
            this.gbDeadLoad.Name = "gbDeadLoad";
            this.gbDeadLoad.Padding = new System.Windows.Forms.Padding(3, 3, 3, 6);
            this.gbDeadLoad.Size = new System.Drawing.Size(229, 75);
            this.gbDeadLoad.TabIndex = 0;
            this.gbDeadLoad.TabStop = false;
            this.gbDeadLoad.Text = "__Dead Load";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.lDeadFacadeUnits, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.lDeadRoof, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tbDeadFacade, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.lDeadRoofUnits, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.lDeadFacade, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.tbDeadRoof, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(223, 53);
            this.tableLayoutPanel2.TabIndex = 11;
            // 
            // lDeadFacadeUnits
            // 
            this.lDeadFacadeUnits.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lDeadFacadeUnits.AutoSize = true;
            this.lDeadFacadeUnits.Location = new System.Drawing.Point(168, 33);
            this.lDeadFacadeUnits.Margin = new System.Windows.Forms.Padding(3);
            this.lDeadFacadeUnits.Name = "lDeadFacadeUnits";
            this.lDeadFacadeUnits.Size = new System.Drawing.Size(52, 13);
            this.lDeadFacadeUnits.TabIndex = 10;
            this.lDeadFacadeUnits.Text = "[daN/m2]";
            // 
            // lDeadRoof
            // 
            this.lDeadRoof.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lDeadRoof.AutoSize = true;
            this.lDeadRoof.Location = new System.Drawing.Point(3, 6);
            this.lDeadRoof.Margin = new System.Windows.Forms.Padding(3);
            this.lDeadRoof.Name = "lDeadRoof";
            this.lDeadRoof.Size = new System.Drawing.Size(42, 13);
            this.lDeadRoof.TabIndex = 0;
            this.lDeadRoof.Text = "__Roof";
            // 
            // tbDeadFacade
            // 
            this.tbDeadFacade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbDeadFacade.Location = new System.Drawing.Point(64, 29);
            this.tbDeadFacade.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.tbDeadFacade.Name = "tbDeadFacade";
            this.tbDeadFacade.Size = new System.Drawing.Size(98, 20);
            this.tbDeadFacade.TabIndex = 1;
            this.tbDeadFacade.Text = "20.0";
            this.tbDeadFacade.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDeadLoad_KeyPress);
            // 
            // lDeadRoofUnits
            // 
            this.lDeadRoofUnits.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lDeadRoofUnits.AutoSize = true;
            this.lDeadRoofUnits.Location = new System.Drawing.Point(168, 6);
            this.lDeadRoofUnits.Margin = new System.Windows.Forms.Padding(3);
            this.lDeadRoofUnits.Name = "lDeadRoofUnits";
            this.lDeadRoofUnits.Size = new System.Drawing.Size(52, 13);
            this.lDeadRoofUnits.TabIndex = 9;
            this.lDeadRoofUnits.Text = "[daN/m2]";
            // 
            // lDeadFacade
            // 
            this.lDeadFacade.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lDeadFacade.AutoSize = true;
            this.lDeadFacade.Location = new System.Drawing.Point(3, 33);
            this.lDeadFacade.Margin = new System.Windows.Forms.Padding(3);
            this.lDeadFacade.Name = "lDeadFacade";
            this.lDeadFacade.Size = new System.Drawing.Size(55, 13);
            this.lDeadFacade.TabIndex = 1;
            this.lDeadFacade.Text = "__Facade";
            // 
            // tbDeadRoof
            // 
            this.tbDeadRoof.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbDeadRoof.Location = new System.Drawing.Point(64, 3);
            this.tbDeadRoof.Name = "tbDeadRoof";
            this.tbDeadRoof.Size = new System.Drawing.Size(98, 20);
            this.tbDeadRoof.TabIndex = 0;
            this.tbDeadRoof.Text = "20.0";
            this.tbDeadRoof.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDeadLoad_KeyPress);
            // 
            // lDesc
            // 
            this.lDesc.AutoSize = true;
            this.lDesc.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lDesc.Location = new System.Drawing.Point(3, 3);
            this.lDesc.Margin = new System.Windows.Forms.Padding(3);
            this.lDesc.Name = "lDesc";
            this.lDesc.Padding = new System.Windows.Forms.Padding(5);
            this.lDesc.Size = new System.Drawing.Size(151, 31);
            this.lDesc.TabIndex = 0;
            this.lDesc.Text = "__Static elements";
            // 
            // gbPointLoads
            // 
            this.gbPointLoads.Controls.Add(this.btnRemove);
            this.gbPointLoads.Controls.Add(this.btnPLAdd);
            this.gbPointLoads.Controls.Add(this.lbPointLoads);
            this.gbPointLoads.Location = new System.Drawing.Point(3, 121);
            this.gbPointLoads.Name = "gbPointLoads";
            this.gbPointLoads.Size = new System.Drawing.Size(229, 131);
            this.gbPointLoads.TabIndex = 1;
            this.gbPointLoads.TabStop = false;
            this.gbPointLoads.Text = "__Point Loads";
            // 
            // btnRemove
            // 
            this.btnRemove.Enabled = false;
            this.btnRemove.FlatAppearance.BorderSize = 0;
            this.btnRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemove.Image = ((System.Drawing.Image)(resources.GetObject("btnRemove.Image")));
            this.btnRemove.Location = new System.Drawing.Point(203, 42);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(20, 20);
            this.btnRemove.TabIndex = 4;
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnPLAdd
            // 
            this.btnPLAdd.FlatAppearance.BorderSize = 0;
            this.btnPLAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPLAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnPLAdd.Image")));
            this.btnPLAdd.Location = new System.Drawing.Point(203, 16);
            this.btnPLAdd.Name = "btnPLAdd";
            this.btnPLAdd.Size = new System.Drawing.Size(20, 20);
            this.btnPLAdd.TabIndex = 1;
            this.btnPLAdd.UseVisualStyleBackColor = true;
            this.btnPLAdd.Click += new System.EventHandler(this.btnPLAdd_Click);
            // 
            // lbPointLoads
            // 
            this.lbPointLoads.FormattingEnabled = true;
            this.lbPointLoads.Location = new System.Drawing.Point(5, 16);
            this.lbPointLoads.Name = "lbPointLoads";
            this.lbPointLoads.Size = new System.Drawing.Size(195, 108);
            this.lbPointLoads.TabIndex = 0;
            this.lbPointLoads.SelectedIndexChanged += new System.EventHandler(this.lbPointLoads_SelectedIndexChanged);
            // 
            // pgPointLoad
            // 
            this.pgPointLoad.GridLinesColor = System.Drawing.Color.WhiteSmoke;
            this.pgPointLoad.Location = new System.Drawing.Point(3, 258);
            this.pgPointLoad.Name = "pgPointLoad";
            this.pgPointLoad.SearchBoxVisible = false;
            this.pgPointLoad.Size = new System.Drawing.Size(228, 78);
            this.pgPointLoad.TabIndex = 2;
            this.pgPointLoad.ToolbarVisible = false;
            this.pgPointLoad.Enter += new System.EventHandler(this.pgPointLoad_Enter);
            this.pgPointLoad.Leave += new System.EventHandler(this.pgPointLoad_Leave);
            // 
            // StaticCalculationElementsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "StaticCalculationElementsForm";
            this.Size = new System.Drawing.Size(235, 339);
            this.Load += new System.EventHandler(this.StaticCalculationElementsForm_Load);
            this.VisibleChanged += new System.EventHandler(this.StaticCalculationElementsForm_VisibleChanged);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.gbDeadLoad.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.gbPointLoads.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pgPointLoad)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lDesc;
        private System.Windows.Forms.GroupBox gbDeadLoad;
        private System.Windows.Forms.TextBox tbDeadFacade;
        private System.Windows.Forms.TextBox tbDeadRoof;
        private System.Windows.Forms.Label lDeadFacade;
        private System.Windows.Forms.Label lDeadRoof;
        private System.Windows.Forms.Label lDeadFacadeUnits;
        private System.Windows.Forms.Label lDeadRoofUnits;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.GroupBox gbPointLoads;
        private System.Windows.Forms.Button btnPLAdd;
        private System.Windows.Forms.ListBox lbPointLoads;
        private System.Windows.Forms.Button btnRemove;
        private DevComponents.DotNetBar.AdvPropertyGrid pgPointLoad;
    }
}
