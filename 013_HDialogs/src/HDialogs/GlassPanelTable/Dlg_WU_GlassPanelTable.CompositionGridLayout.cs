namespace HDialogs.GlassPanelTable
{
    using System;
    using System.Windows.Forms;

    public partial class Dlg_WU_GlassPanelTable : UserControl
    {
        #region Component Designer generated code

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponentPart4()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.compositeGrid.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.compositeGrid_CellValidated);
            this.compositeGrid.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.compositeGrid_CellValidating);
            this.compositeGrid.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.compositeGrid_DataError);
            this.compositeGrid.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.compositeGrid_EditingControlShowing);
            this.compositeGrid.SelectionChanged += new System.EventHandler(this.compositeGrid_SelectionChanged);
            this.compositeGrid.DragDrop += new System.Windows.Forms.DragEventHandler(this.compositeGrid_DragDrop);
            this.compositeGrid.DragEnter += new System.Windows.Forms.DragEventHandler(this.compositeGrid_DragEnter);
            this.compositeGrid.DragOver += new System.Windows.Forms.DragEventHandler(this.compositeGrid_DragOver);
            this.compositeGrid.DragLeave += new System.EventHandler(this.compositeGrid_DragLeave);
            this.compositeGrid.Paint += new System.Windows.Forms.PaintEventHandler(this.compositeGrid_Paint);
            this.compositeGrid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.compositeGrid_KeyPress);
            this.compositeGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.compositeGrid_MouseDown);
            this.compositeGrid.MouseMove += new System.Windows.Forms.MouseEventHandler(this.compositeGrid_MouseMove);
            this.compositeGrid.Resize += new System.EventHandler(this.compositeGrid_Resize);
            // 
            // tcMaterial
            // 
            this.tcMaterial.DataPropertyName = "Material";
            this.tcMaterial.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tcMaterial.HeaderText = "Material";
            this.tcMaterial.MinimumWidth = 6;
            this.tcMaterial.Name = "tcMaterial";
            this.tcMaterial.Width = 71;
            // 
            // GazConcentrationColumn
            // 
            this.GazConcentrationColumn.BackgroundStyle.Class = "DataGridViewNumericBorder";
            this.GazConcentrationColumn.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.GazConcentrationColumn.DataPropertyName = "GazConcentration";
            this.GazConcentrationColumn.HeaderText = "Gaz Concentration";
            this.GazConcentrationColumn.Increment = 1D;
            this.GazConcentrationColumn.MaxValue = 100D;
            this.GazConcentrationColumn.MinimumWidth = 6;
            this.GazConcentrationColumn.MinValue = 0D;
            this.GazConcentrationColumn.Name = "GazConcentrationColumn";
            this.GazConcentrationColumn.Width = 164;
            // 
            // tcPanel
            // 
            this.tcPanel.DataPropertyName = "Name";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.tcPanel.DefaultCellStyle = dataGridViewCellStyle4;
            this.tcPanel.HeaderText = "Panel";
            this.tcPanel.MinimumWidth = 6;
            this.tcPanel.Name = "tcPanel";
            this.tcPanel.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.tcPanel.Width = 55;
            // 
            // tcAction
            // 
            this.tcAction.ButtonIcon = global::HDialogs.Properties.Resources.full_trash_16;
            this.tcAction.HeaderText = "";
            this.tcAction.MinimumWidth = 6;
            this.tcAction.Name = "tcAction";
            this.tcAction.Width = 6;
            // 
            // tcThickness
            // 
            this.tcThickness.DataPropertyName = "Thickness";
            this.tcThickness.HeaderText = "Thickness";
            this.tcThickness.MinimumWidth = 6;
            this.tcThickness.Name = "tcThickness";
            this.tcThickness.Width = 116;
            // 
            // tcExtended
            // 
            this.tcExtended.DataPropertyName = "Extended";
            this.tcExtended.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tcExtended.HeaderText = "Extended";
            this.tcExtended.MinimumWidth = 6;
            this.tcExtended.Name = "tcExtended";
            this.tcExtended.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.tcExtended.Width = 83;
            // 
            // tcWeight
            // 
            this.tcWeight.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.tcWeight.DataPropertyName = "FormattedWeight";
            this.tcWeight.HeaderText = "Weight [kg/m²]";
            this.tcWeight.MinimumWidth = 6;
            this.tcWeight.Name = "tcWeight";
            this.tcWeight.Width = 135;
            // 
            // tcColor
            // 
            this.tcColor.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.tcColor.ButtonIcon = null;
            this.tcColor.DataPropertyName = "Color";
            this.tcColor.ExternalColorMessage = null;
            this.tcColor.HeaderText = "Color";
            this.tcColor.MinimumWidth = 6;
            this.tcColor.Name = "tcColor";
            this.tcColor.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.tcColor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // tcDescription
            // 
            this.tcDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.tcDescription.HeaderText = "Description";
            this.tcDescription.MinimumWidth = 6;
            this.tcDescription.Name = "tcDescription";
            this.tcDescription.ReadOnly = true;
            this.cmRowGrid.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmRowGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsAdd});
            this.cmRowGrid.Name = "cmRowGrid";
            this.cmRowGrid.Size = new System.Drawing.Size(119, 36);
            this.cmRowGrid.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmRowGrid_ItemClicked);
            // 
            // tsAdd
            // 
            this.tsAdd.Name = "tsAdd";
            this.tsAdd.Size = new System.Drawing.Size(118, 32);
            this.tsAdd.Text = "Add";
            this.lOutside.Dock = System.Windows.Forms.DockStyle.Top;
            this.lOutside.Location = new System.Drawing.Point(0, 0);
            this.lOutside.Name = "lOutside";
            this.lOutside.Size = new System.Drawing.Size(806, 22);
            this.lOutside.TabIndex = 0;
            this.lOutside.Text = "__Outside";
            this.lOutside.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lInsade.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lInsade.Location = new System.Drawing.Point(0, 183);
            this.lInsade.Name = "lInsade";
            this.lInsade.Size = new System.Drawing.Size(806, 23);
            this.lInsade.TabIndex = 3;
            this.lInsade.Text = "__Inside";
            this.lInsade.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbMain
            // 
            this.tbMain.Controls.Add(this.tbDefinition);
            this.tbMain.Controls.Add(this.tpCommercialData);
            this.tbMain.Controls.Add(this.tpTechnicalData);
            this.tbMain.Controls.Add(this.tbDesigner);
            this.tbMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbMain.Location = new System.Drawing.Point(0, 73);
            this.tbMain.Name = "tbMain";
            this.tbMain.SelectedIndex = 0;
            this.tbMain.Size = new System.Drawing.Size(820, 691);
            this.tbMain.TabIndex = 1;
            // 
            // tpTechnicalData
            // 
            this.tpTechnicalData.Controls.Add(this.tlpTechnical);
            this.tpTechnicalData.Location = new System.Drawing.Point(4, 29);
            this.tpTechnicalData.Name = "tpTechnicalData";
            this.tpTechnicalData.Padding = new System.Windows.Forms.Padding(3);
            this.tpTechnicalData.Size = new System.Drawing.Size(812, 658);
            this.tpTechnicalData.TabIndex = 2;
            this.tpTechnicalData.Text = "_Technical data";
            this.tpTechnicalData.UseVisualStyleBackColor = true;
            // 
            // tlpTechnical
            // 
            this.tlpTechnical.ColumnCount = 2;
            this.tlpTechnical.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpTechnical.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTechnical.Controls.Add(this.pTechnicalRight, 0, 0);
            this.tlpTechnical.Controls.Add(this.pTechnicalLeft, 0, 0);
            this.tlpTechnical.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpTechnical.Location = new System.Drawing.Point(3, 3);
            this.tlpTechnical.Name = "tlpTechnical";
            this.tlpTechnical.RowCount = 1;
            this.tlpTechnical.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTechnical.Size = new System.Drawing.Size(806, 652);
            this.tlpTechnical.TabIndex = 0;
            // 
            // pTechnicalRight
            // 
            this.pTechnicalRight.Controls.Add(this.gbColor);
            this.pTechnicalRight.Controls.Add(this.gbSurfaceFinishAndColor);
            this.pTechnicalRight.Controls.Add(this.gbSurfaceFinishOnly);
            this.pTechnicalRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pTechnicalRight.Location = new System.Drawing.Point(409, 3);
            this.pTechnicalRight.Name = "pTechnicalRight";
            this.pTechnicalRight.Size = new System.Drawing.Size(394, 646);
            this.pTechnicalRight.TabIndex = 17;
            // 
            // gbColor
            // 
            this.gbColor.Controls.Add(this.dbColorIdFromTable);
            this.gbColor.Controls.Add(this.colorPreviewForGlass);
            this.gbColor.Controls.Add(this.bColorChooserForGlass);
            this.gbColor.Controls.Add(this.rbFromTableForGlass);
            this.gbColor.Controls.Add(this.rbFromSystemForGlass);
            this.gbColor.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbColor.Location = new System.Drawing.Point(0, 241);
            this.gbColor.Name = "gbColor";
            this.gbColor.Padding = new System.Windows.Forms.Padding(5);
            this.gbColor.Size = new System.Drawing.Size(394, 84);
            this.gbColor.TabIndex = 2;
            this.gbColor.TabStop = false;
            this.gbColor.Text = "__Color";
            this.gbColor.Visible = false;
            // 
            // dbColorIdFromTable
            // 
            this.dbColorIdFromTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dbColorIdFromTable.BackColor = System.Drawing.Color.Transparent;
            this.dbColorIdFromTable.Enabled = false;
            this.dbColorIdFromTable.Location = new System.Drawing.Point(142, 21);
            this.dbColorIdFromTable.Margin = new System.Windows.Forms.Padding(0);
            this.dbColorIdFromTable.Name = "dbColorIdFromTable";
            this.dbColorIdFromTable.Size = new System.Drawing.Size(244, 30);
            this.dbColorIdFromTable.TabIndex = 1;
            // 
            // colorPreviewForGlass
            // 
            this.colorPreviewForGlass.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.colorPreviewForGlass.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.colorPreviewForGlass.Enabled = false;
            this.colorPreviewForGlass.Location = new System.Drawing.Point(168, 57);
            this.colorPreviewForGlass.Margin = new System.Windows.Forms.Padding(3);
            this.colorPreviewForGlass.Name = "colorPreviewForGlass";
            this.colorPreviewForGlass.Padding = new System.Windows.Forms.Padding(5);
            this.colorPreviewForGlass.Size = new System.Drawing.Size(218, 20);
            this.colorPreviewForGlass.TabIndex = 4;
            // 
            // bColorChooserForGlass
            // 
            this.bColorChooserForGlass.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bColorChooserForGlass.BackColor = System.Drawing.Color.Transparent;
            this.bColorChooserForGlass.Enabled = false;
            this.bColorChooserForGlass.Image = global::HDialogs.Properties.Resources.color;
            this.bColorChooserForGlass.Location = new System.Drawing.Point(142, 57);
            this.bColorChooserForGlass.MinimumSize = new System.Drawing.Size(0, 20);
            this.bColorChooserForGlass.Name = "bColorChooserForGlass";
            this.bColorChooserForGlass.Size = new System.Drawing.Size(20, 20);
            this.bColorChooserForGlass.TabIndex = 3;
            this.bColorChooserForGlass.Text = " ";
            this.bColorChooserForGlass.UseVisualStyleBackColor = false;
            this.bColorChooserForGlass.Click += new System.EventHandler(this.bColorChooserForGlass_Click);
            // 
            // rbFromTableForGlass
            // 
            this.rbFromTableForGlass.Location = new System.Drawing.Point(8, 21);
            this.rbFromTableForGlass.Name = "rbFromTableForGlass";
            this.rbFromTableForGlass.Size = new System.Drawing.Size(131, 30);
            this.rbFromTableForGlass.TabIndex = 0;
            this.rbFromTableForGlass.Text = "_From table";
            this.rbFromTableForGlass.UseVisualStyleBackColor = false;
            this.rbFromTableForGlass.CheckedChanged += new System.EventHandler(this.rbFromTableForGlass_CheckedChanged);
            // 
            // rbFromSystemForGlass
            // 
            this.rbFromSystemForGlass.Location = new System.Drawing.Point(8, 57);
            this.rbFromSystemForGlass.Name = "rbFromSystemForGlass";
            this.rbFromSystemForGlass.Size = new System.Drawing.Size(128, 20);
            this.rbFromSystemForGlass.TabIndex = 2;
            this.rbFromSystemForGlass.Text = "_From system";
            this.rbFromSystemForGlass.UseVisualStyleBackColor = false;
            this.rbFromSystemForGlass.CheckedChanged += new System.EventHandler(this.rbFromSystemForGlass_CheckedChanged);
            // 
            // gbSurfaceFinishAndColor
            // 
            this.gbSurfaceFinishAndColor.Controls.Add(this.panel2);
            this.gbSurfaceFinishAndColor.Controls.Add(this.rbFromSystem);
            this.gbSurfaceFinishAndColor.Controls.Add(this.dbSurfaceFinishFromTable);
            this.gbSurfaceFinishAndColor.Controls.Add(this.rbFromTable);
            this.gbSurfaceFinishAndColor.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbSurfaceFinishAndColor.Location = new System.Drawing.Point(0, 87);
            this.gbSurfaceFinishAndColor.Name = "gbSurfaceFinishAndColor";
            this.gbSurfaceFinishAndColor.Padding = new System.Windows.Forms.Padding(5);
            this.gbSurfaceFinishAndColor.Size = new System.Drawing.Size(394, 154);
            this.gbSurfaceFinishAndColor.TabIndex = 1;
            this.gbSurfaceFinishAndColor.TabStop = false;
            this.gbSurfaceFinishAndColor.Text = "__Surface finish or color";
            this.gbSurfaceFinishAndColor.Visible = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel2.Controls.Add(this.colorPreview);
            this.panel2.Controls.Add(this.bColorChooser);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(5, 124);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.panel2.Size = new System.Drawing.Size(384, 33);
            this.panel2.TabIndex = 5;
            // 
            // colorPreview
            // 
            this.colorPreview.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.colorPreview.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.colorPreview.Enabled = false;
            this.colorPreview.Location = new System.Drawing.Point(39, 6);
            this.colorPreview.Margin = new System.Windows.Forms.Padding(3);
            this.colorPreview.Name = "colorPreview";
            this.colorPreview.Padding = new System.Windows.Forms.Padding(5);
            this.colorPreview.Size = new System.Drawing.Size(342, 20);
            this.colorPreview.TabIndex = 4;
            // 
            // bColorChooser
            // 
            this.bColorChooser.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bColorChooser.BackColor = System.Drawing.Color.Transparent;
            this.bColorChooser.Enabled = false;
            this.bColorChooser.Image = global::HDialogs.Properties.Resources.color;
            this.bColorChooser.Location = new System.Drawing.Point(13, 6);
            this.bColorChooser.MinimumSize = new System.Drawing.Size(0, 20);
            this.bColorChooser.Name = "bColorChooser";
            this.bColorChooser.Size = new System.Drawing.Size(20, 20);
            this.bColorChooser.TabIndex = 3;
            this.bColorChooser.Text = " ";
            this.bColorChooser.UseVisualStyleBackColor = false;
            this.bColorChooser.Click += new System.EventHandler(this.bColorChooser_Click);
            // 
            // rbFromSystem
            // 
            this.rbFromSystem.Dock = System.Windows.Forms.DockStyle.Top;
            this.rbFromSystem.Location = new System.Drawing.Point(5, 104);
            this.rbFromSystem.Name = "rbFromSystem";
            this.rbFromSystem.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.rbFromSystem.Size = new System.Drawing.Size(384, 20);
            this.rbFromSystem.TabIndex = 2;
            this.rbFromSystem.Text = "_From system";
            this.rbFromSystem.UseVisualStyleBackColor = false;
            this.rbFromSystem.CheckedChanged += new System.EventHandler(this.rbFromSystem_CheckedChanged_1);
            // 
            // dbSurfaceFinishFromTable
            // 
            this.dbSurfaceFinishFromTable.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dbSurfaceFinishFromTable.DbPickerActive = false;
            this.dbSurfaceFinishFromTable.Dock = System.Windows.Forms.DockStyle.Top;
            this.dbSurfaceFinishFromTable.ExpressionsListMode = false;
            this.dbSurfaceFinishFromTable.Location = new System.Drawing.Point(5, 44);
            this.dbSurfaceFinishFromTable.Margin = new System.Windows.Forms.Padding(0);
            this.dbSurfaceFinishFromTable.Name = "dbSurfaceFinishFromTable";
            this.dbSurfaceFinishFromTable.OrderCodeMode = false;
            this.dbSurfaceFinishFromTable.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.dbSurfaceFinishFromTable.Size = new System.Drawing.Size(384, 60);
            this.dbSurfaceFinishFromTable.TabIndex = 1;
            // 
            // rbFromTable
            // 
            this.rbFromTable.Dock = System.Windows.Forms.DockStyle.Top;
            this.rbFromTable.Location = new System.Drawing.Point(5, 24);
            this.rbFromTable.Name = "rbFromTable";
            this.rbFromTable.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.rbFromTable.Size = new System.Drawing.Size(384, 20);
            this.rbFromTable.TabIndex = 0;
            this.rbFromTable.Text = "_Surface finish";
            this.rbFromTable.UseVisualStyleBackColor = false;
            this.rbFromTable.CheckedChanged += new System.EventHandler(this.rbFromTable_CheckedChanged_1);
            // 
            // gbSurfaceFinishOnly
            // 
            this.gbSurfaceFinishOnly.Controls.Add(this.dbSurfaceFinish);
            this.gbSurfaceFinishOnly.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbSurfaceFinishOnly.Location = new System.Drawing.Point(0, 0);
            this.gbSurfaceFinishOnly.Name = "gbSurfaceFinishOnly";
            this.gbSurfaceFinishOnly.Padding = new System.Windows.Forms.Padding(5);
            this.gbSurfaceFinishOnly.Size = new System.Drawing.Size(394, 87);
            this.gbSurfaceFinishOnly.TabIndex = 0;
            this.gbSurfaceFinishOnly.TabStop = false;
            this.gbSurfaceFinishOnly.Text = "__Surface finish";
            this.gbSurfaceFinishOnly.Visible = false;
            // 
            // dbSurfaceFinish
            // 
            this.dbSurfaceFinish.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dbSurfaceFinish.DbPickerActive = false;
            this.dbSurfaceFinish.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dbSurfaceFinish.ExpressionsListMode = false;
            this.dbSurfaceFinish.Location = new System.Drawing.Point(5, 24);
            this.dbSurfaceFinish.Margin = new System.Windows.Forms.Padding(4);
            this.dbSurfaceFinish.Name = "dbSurfaceFinish";
            this.dbSurfaceFinish.OrderCodeMode = false;
            this.dbSurfaceFinish.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.dbSurfaceFinish.Size = new System.Drawing.Size(384, 58);
            this.dbSurfaceFinish.TabIndex = 0;
            this.dbSurfaceFinish.Load += new System.EventHandler(this.dbSurfaceFinish_Load);
            // 
            // pTechnicalLeft
            // 
            this.pTechnicalLeft.Controls.Add(this.gbGlassExtraInfo);
            this.pTechnicalLeft.Controls.Add(this.gbStatics);
            this.pTechnicalLeft.Controls.Add(this.gbThermalData);
            this.pTechnicalLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pTechnicalLeft.Location = new System.Drawing.Point(3, 3);
            this.pTechnicalLeft.MinimumSize = new System.Drawing.Size(400, 630);
            this.pTechnicalLeft.Name = "pTechnicalLeft";
            this.pTechnicalLeft.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.pTechnicalLeft.Size = new System.Drawing.Size(400, 646);
            this.pTechnicalLeft.TabIndex = 3;
            // 
            // gbGlassExtraInfo
            // 
            this.gbGlassExtraInfo.Controls.Add(this.lNoiseReduction);
            this.gbGlassExtraInfo.Controls.Add(this.lFireResistance);
            this.gbGlassExtraInfo.Controls.Add(this.lSafetyClass);
            this.gbGlassExtraInfo.Controls.Add(this.cbNoiseReduction);
            this.gbGlassExtraInfo.Controls.Add(this.cbFireResistance);
            this.gbGlassExtraInfo.Controls.Add(this.cbSafetyClass);
            this.gbGlassExtraInfo.Controls.Add(this.tbNoiseReduction);
            this.gbGlassExtraInfo.Controls.Add(this.tbFireResistance);
            this.gbGlassExtraInfo.Controls.Add(this.tbSafetyClass);
            this.gbGlassExtraInfo.Controls.Add(this.tpbNoiseReduction);
            this.gbGlassExtraInfo.Controls.Add(this.tpbFireResistance);
            this.gbGlassExtraInfo.Controls.Add(this.tpbSafetyClass);
            this.gbGlassExtraInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbGlassExtraInfo.Location = new System.Drawing.Point(0, 325);
            this.gbGlassExtraInfo.Name = "gbGlassExtraInfo";
            this.gbGlassExtraInfo.Padding = new System.Windows.Forms.Padding(5);
            this.gbGlassExtraInfo.Size = new System.Drawing.Size(398, 100);
            this.gbGlassExtraInfo.TabIndex = 2;
            this.gbGlassExtraInfo.TabStop = false;
            this.gbGlassExtraInfo.Text = "__Extra info";
            // 
            // lNoiseReduction
            // 
            this.lNoiseReduction.AutoSize = true;
            this.lNoiseReduction.BackColor = System.Drawing.Color.Transparent;
            this.lNoiseReduction.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.lNoiseReduction.Location = new System.Drawing.Point(8, 20);
            this.lNoiseReduction.Name = "lNoiseReduction";
            this.lNoiseReduction.Size = new System.Drawing.Size(141, 20);
            this.lNoiseReduction.TabIndex = 0;
            this.lNoiseReduction.Text = "__Noise reduction:";
            // 
            // lFireResistance
            // 
            this.lFireResistance.AutoSize = true;
            this.lFireResistance.BackColor = System.Drawing.Color.Transparent;
            this.lFireResistance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.lFireResistance.Location = new System.Drawing.Point(8, 45);
            this.lFireResistance.Name = "lFireResistance";
            this.lFireResistance.Size = new System.Drawing.Size(135, 20);
            this.lFireResistance.TabIndex = 1;
            this.lFireResistance.Text = "__Fire resistance:";
            // 
            // lSafetyClass
            // 
            this.lSafetyClass.AutoSize = true;
            this.lSafetyClass.BackColor = System.Drawing.Color.Transparent;
            this.lSafetyClass.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.lSafetyClass.Location = new System.Drawing.Point(8, 70);
            this.lSafetyClass.Name = "lSafetyClass";
            this.lSafetyClass.Size = new System.Drawing.Size(117, 20);
            this.lSafetyClass.TabIndex = 2;
            this.lSafetyClass.Text = "__Safety class:";
            // 
            // cbNoiseReduction
            // 
            this.cbNoiseReduction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbNoiseReduction.AutoSize = true;
            this.cbNoiseReduction.Location = new System.Drawing.Point(346, 20);
            this.cbNoiseReduction.Margin = new System.Windows.Forms.Padding(2);
            this.cbNoiseReduction.Name = "cbNoiseReduction";
            this.cbNoiseReduction.Size = new System.Drawing.Size(22, 21);
            this.cbNoiseReduction.TabIndex = 3;
            this.cbNoiseReduction.UseVisualStyleBackColor = true;
            this.cbNoiseReduction.CheckedChanged += new System.EventHandler(this.CheckBox_NoiseReduction_CheckedChanged);
            // 
            // cbFireResistance
            // 
            this.cbFireResistance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbFireResistance.AutoSize = true;
            this.cbFireResistance.Location = new System.Drawing.Point(346, 45);
            this.cbFireResistance.Margin = new System.Windows.Forms.Padding(2);
            this.cbFireResistance.Name = "cbFireResistance";
            this.cbFireResistance.Size = new System.Drawing.Size(22, 21);
            this.cbFireResistance.TabIndex = 4;
            this.cbFireResistance.UseVisualStyleBackColor = true;
            this.cbFireResistance.CheckedChanged += new System.EventHandler(this.CheckBox_FireResistance_CheckedChanged);
            // 
            // cbSafetyClass
            // 
            this.cbSafetyClass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSafetyClass.AutoSize = true;
            this.cbSafetyClass.Location = new System.Drawing.Point(346, 70);
            this.cbSafetyClass.Margin = new System.Windows.Forms.Padding(2);
            this.cbSafetyClass.Name = "cbSafetyClass";
            this.cbSafetyClass.Size = new System.Drawing.Size(22, 21);
            this.cbSafetyClass.TabIndex = 5;
            this.cbSafetyClass.UseVisualStyleBackColor = true;
            this.cbSafetyClass.CheckedChanged += new System.EventHandler(this.CheckBox_SafetyClass_CheckedChanged);
            // 
            // tbNoiseReduction
            // 
            this.tbNoiseReduction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbNoiseReduction.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(252)))), ((int)(((byte)(248)))));
            this.tbNoiseReduction.Border.Class = "TextBoxBorder";
            this.tbNoiseReduction.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbNoiseReduction.DisabledBackColor = System.Drawing.Color.White;
            this.tbNoiseReduction.Enabled = true;
            this.tbNoiseReduction.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.tbNoiseReduction.Location = new System.Drawing.Point(210, 17);
            this.tbNoiseReduction.Margin = new System.Windows.Forms.Padding(2);
            this.tbNoiseReduction.MinimumSize = new System.Drawing.Size(0, 13);
            this.tbNoiseReduction.Name = "tbNoiseReduction";
            this.tbNoiseReduction.PreventEnterBeep = true;
            this.tbNoiseReduction.Size = new System.Drawing.Size(117, 26);
            this.tbNoiseReduction.TabIndex = 6;
            this.tbNoiseReduction.WordWrap = false;
            this.tbNoiseReduction.TextChanged += new System.EventHandler(this.tbNoiseReduction_TextChanged);
            // 
            // tbFireResistance
            // 
            this.tbFireResistance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbFireResistance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(252)))), ((int)(((byte)(248)))));
            this.tbFireResistance.Border.Class = "TextBoxBorder";
            this.tbFireResistance.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbFireResistance.DisabledBackColor = System.Drawing.Color.White;
            this.tbFireResistance.Enabled = true;
            this.tbFireResistance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.tbFireResistance.Location = new System.Drawing.Point(210, 42);
            this.tbFireResistance.Margin = new System.Windows.Forms.Padding(2);
            this.tbFireResistance.MinimumSize = new System.Drawing.Size(0, 13);
            this.tbFireResistance.Name = "tbFireResistance";
            this.tbFireResistance.PreventEnterBeep = true;
            this.tbFireResistance.Size = new System.Drawing.Size(117, 26);
            this.tbFireResistance.TabIndex = 7;
            this.tbFireResistance.WordWrap = false;
            this.tbFireResistance.TextChanged += new System.EventHandler(this.tbFireResistance_TextChanged);
            // 
            // tbSafetyClass
            // 
            this.tbSafetyClass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSafetyClass.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(252)))), ((int)(((byte)(248)))));
            this.tbSafetyClass.Border.Class = "TextBoxBorder";
            this.tbSafetyClass.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbSafetyClass.DisabledBackColor = System.Drawing.Color.White;
            this.tbSafetyClass.Enabled = true;
            this.tbSafetyClass.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.tbSafetyClass.Location = new System.Drawing.Point(210, 67);
            this.tbSafetyClass.Margin = new System.Windows.Forms.Padding(2);
            this.tbSafetyClass.MinimumSize = new System.Drawing.Size(0, 13);
            this.tbSafetyClass.Name = "tbSafetyClass";
            this.tbSafetyClass.PreventEnterBeep = true;
            this.tbSafetyClass.Size = new System.Drawing.Size(117, 26);
            this.tbSafetyClass.TabIndex = 8;
            this.tbSafetyClass.WordWrap = false;
            this.tbSafetyClass.TextChanged += new System.EventHandler(this.tbSafetyClass_TextChanged);
            // 
            // tpbNoiseReduction
            // 
            this.tpbNoiseReduction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tpbNoiseReduction.Image = global::HDialogs.Properties.Resources.icons8_voice_16;
            this.tpbNoiseReduction.Location = new System.Drawing.Point(372, 18);
            this.tpbNoiseReduction.Name = "tpbNoiseReduction";
            this.tpbNoiseReduction.OldColor = System.Drawing.Color.Empty;
            this.tpbNoiseReduction.Size = new System.Drawing.Size(16, 16);
            this.tpbNoiseReduction.TabIndex = 9;
            // 
            // tpbFireResistance
            // 
            this.tpbFireResistance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tpbFireResistance.Image = global::HDialogs.Properties.Resources.icons8_fire_16;
            this.tpbFireResistance.Location = new System.Drawing.Point(372, 43);
            this.tpbFireResistance.Name = "tpbFireResistance";
            this.tpbFireResistance.OldColor = System.Drawing.Color.Empty;
            this.tpbFireResistance.Size = new System.Drawing.Size(16, 16);
            this.tpbFireResistance.TabIndex = 10;
            // 
            // tpbSafetyClass
            // 
            this.tpbSafetyClass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tpbSafetyClass.Image = global::HDialogs.Properties.Resources.icons8_hammer_16;
            this.tpbSafetyClass.Location = new System.Drawing.Point(372, 68);
            this.tpbSafetyClass.Name = "tpbSafetyClass";
            this.tpbSafetyClass.OldColor = System.Drawing.Color.Empty;
            this.tpbSafetyClass.Size = new System.Drawing.Size(16, 16);
            this.tpbSafetyClass.TabIndex = 11;
            // 
            // gbStatics
            // 
            this.gbStatics.Controls.Add(this.dtbDeflectionAbsolute);
            this.gbStatics.Controls.Add(this.lLValue);
            this.gbStatics.Controls.Add(this.lEdgeDeflection);
            this.gbStatics.Controls.Add(this.ccsLabel20);
            this.gbStatics.Controls.Add(this.ccsLabel12);
            this.gbStatics.Controls.Add(this.dtbDeflectionRelative);
            this.gbStatics.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbStatics.Location = new System.Drawing.Point(0, 273);
            this.gbStatics.Name = "gbStatics";
            this.gbStatics.Padding = new System.Windows.Forms.Padding(5);
            this.gbStatics.Size = new System.Drawing.Size(398, 52);
            this.gbStatics.TabIndex = 1;
            this.gbStatics.TabStop = false;
            this.gbStatics.Text = "__Statics";
            // 
            // dtbDeflectionAbsolute
            // 
            this.dtbDeflectionAbsolute.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtbDeflectionAbsolute.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(252)))), ((int)(((byte)(248)))));
            this.dtbDeflectionAbsolute.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtbDeflectionAbsolute.DisabledBackColor = System.Drawing.Color.White;
            this.dtbDeflectionAbsolute.Enabled = true;
            this.dtbDeflectionAbsolute.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.dtbDeflectionAbsolute.Location = new System.Drawing.Point(210, 21);
            this.dtbDeflectionAbsolute.MinimumSize = new System.Drawing.Size(0, 20);
            this.dtbDeflectionAbsolute.Name = "dtbDeflectionAbsolute";
            this.dtbDeflectionAbsolute.Size = new System.Drawing.Size(44, 20);
            this.dtbDeflectionAbsolute.TabIndex = 1;
            this.dtbDeflectionAbsolute.Text = "0.00";
            this.dtbDeflectionAbsolute.Value = 0D;
            this.dtbDeflectionAbsolute.WordWrap = false;
            // 
            // lLValue
            // 
            this.lLValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lLValue.BackColor = System.Drawing.Color.Transparent;
            this.lLValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.lLValue.Location = new System.Drawing.Point(289, 23);
            this.lLValue.MinimumSize = new System.Drawing.Size(0, 15);
            this.lLValue.Name = "lLValue";
            this.lLValue.Size = new System.Drawing.Size(13, 15);
            this.lLValue.TabIndex = 3;
            this.lLValue.Text = "L";
            // 
            // lEdgeDeflection
            // 
            this.lEdgeDeflection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lEdgeDeflection.BackColor = System.Drawing.Color.Transparent;
            this.lEdgeDeflection.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.lEdgeDeflection.Location = new System.Drawing.Point(8, 23);
            this.lEdgeDeflection.MinimumSize = new System.Drawing.Size(0, 15);
            this.lEdgeDeflection.Name = "lEdgeDeflection";
            this.lEdgeDeflection.Size = new System.Drawing.Size(187, 15);
            this.lEdgeDeflection.TabIndex = 0;
            this.lEdgeDeflection.Text = "__Panel edge deflection:";
            // 
            // ccsLabel20
            // 
            this.ccsLabel20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ccsLabel20.BackColor = System.Drawing.Color.Transparent;
            this.ccsLabel20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.ccsLabel20.Location = new System.Drawing.Point(308, 23);
            this.ccsLabel20.MinimumSize = new System.Drawing.Size(0, 15);
            this.ccsLabel20.Name = "ccsLabel20";
            this.ccsLabel20.Size = new System.Drawing.Size(12, 15);
            this.ccsLabel20.TabIndex = 4;
            this.ccsLabel20.Text = "\\";
            // 
            // ccsLabel12
            // 
            this.ccsLabel12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ccsLabel12.BackColor = System.Drawing.Color.Transparent;
            this.ccsLabel12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.ccsLabel12.Location = new System.Drawing.Point(260, 23);
            this.ccsLabel12.MinimumSize = new System.Drawing.Size(0, 15);
            this.ccsLabel12.Name = "ccsLabel12";
            this.ccsLabel12.Size = new System.Drawing.Size(23, 15);
            this.ccsLabel12.TabIndex = 2;
            this.ccsLabel12.Text = "mm";
            // 
            // dtbDeflectionRelative
            // 
            this.dtbDeflectionRelative.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtbDeflectionRelative.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(252)))), ((int)(((byte)(248)))));
            this.dtbDeflectionRelative.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtbDeflectionRelative.DisabledBackColor = System.Drawing.Color.White;
            this.dtbDeflectionRelative.Enabled = true;
            this.dtbDeflectionRelative.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.dtbDeflectionRelative.Location = new System.Drawing.Point(326, 21);
            this.dtbDeflectionRelative.MinimumSize = new System.Drawing.Size(0, 20);
            this.dtbDeflectionRelative.Name = "dtbDeflectionRelative";
            this.dtbDeflectionRelative.Size = new System.Drawing.Size(62, 20);
            this.dtbDeflectionRelative.TabIndex = 5;
            this.dtbDeflectionRelative.Text = "0.00";
            this.dtbDeflectionRelative.Value = 0D;
            this.dtbDeflectionRelative.WordWrap = false;
            // 
            // gbThermalData
            // 
            this.gbThermalData.AutoSize = true;
            this.gbThermalData.Controls.Add(this.dlgThermalData);
            this.gbThermalData.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbThermalData.Location = new System.Drawing.Point(0, 0);
            this.gbThermalData.Margin = new System.Windows.Forms.Padding(5);
            this.gbThermalData.Name = "gbThermalData";
            this.gbThermalData.Padding = new System.Windows.Forms.Padding(2);
            this.gbThermalData.Size = new System.Drawing.Size(398, 273);
            this.gbThermalData.TabIndex = 0;
            this.gbThermalData.TabStop = false;
            this.gbThermalData.Text = "__Thermal Data";
            // 
            // dlgThermalData
            // 
            this.dlgThermalData.AutoSize = true;
            this.dlgThermalData.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.dlgThermalData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dlgThermalData.Location = new System.Drawing.Point(2, 21);
            this.dlgThermalData.Margin = new System.Windows.Forms.Padding(5);
            this.dlgThermalData.MaximumSize = new System.Drawing.Size(420, 250);
            this.dlgThermalData.MinimumSize = new System.Drawing.Size(150, 150);
            this.dlgThermalData.Name = "dlgThermalData";
            this.dlgThermalData.Size = new System.Drawing.Size(394, 250);
            this.dlgThermalData.TabIndex = 0;
            // 
            // tbDesigner
            // 
            this.tbDesigner.Controls.Add(this.sHorizontalSpliter);
            this.tbDesigner.Controls.Add(this.tsDesigner);
            this.tbDesigner.Location = new System.Drawing.Point(4, 29);
            this.tbDesigner.Name = "tbDesigner";
            this.tbDesigner.Padding = new System.Windows.Forms.Padding(3);
            this.tbDesigner.Size = new System.Drawing.Size(812, 658);
            this.tbDesigner.TabIndex = 3;
            this.tbDesigner.Text = "_Designer";
            this.tbDesigner.UseVisualStyleBackColor = true;
            // 
            // sHorizontalSpliter
            // 
            this.sHorizontalSpliter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sHorizontalSpliter.Location = new System.Drawing.Point(3, 36);
            this.sHorizontalSpliter.Name = "sHorizontalSpliter";
            // 
            // sHorizontalSpliter.Panel1
            // 
            this.sHorizontalSpliter.Panel1.Controls.Add(this.gvPanelsViewer);
            this.sHorizontalSpliter.Panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.splitContainer2_Panel1_MouseMove);
            // 
            // sHorizontalSpliter.Panel2
            // 
            this.sHorizontalSpliter.Panel2.Controls.Add(this.gvPanelsVerticalViewer);
            this.sHorizontalSpliter.Size = new System.Drawing.Size(806, 619);
            this.sHorizontalSpliter.SplitterDistance = 350;
            this.sHorizontalSpliter.TabIndex = 2;
            // 
            // gvPanelsViewer
            // 
            this.gvPanelsViewer.BackColor = System.Drawing.Color.Gray;
            this.gvPanelsViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvPanelsViewer.Location = new System.Drawing.Point(0, 0);
            this.gvPanelsViewer.Margin = new System.Windows.Forms.Padding(4);
            this.gvPanelsViewer.Mode3D = true;
            this.gvPanelsViewer.Name = "gvPanelsViewer";
            this.gvPanelsViewer.Size = new System.Drawing.Size(350, 619);
            this.gvPanelsViewer.TabIndex = 0;
            this.gvPanelsViewer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gvGeneralView_MouseDown);
            this.gvPanelsViewer.Resize += new System.EventHandler(this.gvPanelsViewer_Resize);
            // 
            // gvPanelsVerticalViewer
            // 
            this.gvPanelsVerticalViewer.BackColor = System.Drawing.Color.Gray;
            this.gvPanelsVerticalViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvPanelsVerticalViewer.Location = new System.Drawing.Point(0, 0);
            this.gvPanelsVerticalViewer.Margin = new System.Windows.Forms.Padding(4);
            this.gvPanelsVerticalViewer.Mode3D = true;
            this.gvPanelsVerticalViewer.Name = "gvPanelsVerticalViewer";
            this.gvPanelsVerticalViewer.Size = new System.Drawing.Size(452, 619);
            this.gvPanelsVerticalViewer.TabIndex = 0;
            this.gvPanelsVerticalViewer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gvGeneralView_MouseDown);
            this.gvPanelsVerticalViewer.Resize += new System.EventHandler(this.gvPanelsVerticalViewer_Resize);
            // 
            // tsDesigner
            // 
            this.tsDesigner.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.tsDesigner.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbAddOutsideImage,
            this.tsbAddInsideImage,
            this.toolStripSeparator1,
            this.tsbRotateRearImage,
            this.tsbMirrorRearImage,
            this.tsbRemoveSelectedImage});
            this.tsDesigner.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsDesigner.Location = new System.Drawing.Point(3, 3);
            this.tsDesigner.Name = "tsDesigner";
            this.tsDesigner.Size = new System.Drawing.Size(806, 33);
            this.tsDesigner.TabIndex = 0;
            // 
            // tsbAddOutsideImage
            // 
            this.tsbAddOutsideImage.Image = global::HDialogs.Properties.Resources.Plus_32;
            this.tsbAddOutsideImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddOutsideImage.Margin = new System.Windows.Forms.Padding(0, 1, 10, 2);
            this.tsbAddOutsideImage.Name = "tsbAddOutsideImage";
            this.tsbAddOutsideImage.Size = new System.Drawing.Size(170, 30);
            this.tsbAddOutsideImage.Text = "__Outside image";
            this.tsbAddOutsideImage.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.tsbAddOutsideImage.Click += new System.EventHandler(this.tsbAddOutsideImage_Click);
            // 
            // tsbAddInsideImage
            // 
            this.tsbAddInsideImage.Image = global::HDialogs.Properties.Resources.Plus_32;
            this.tsbAddInsideImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddInsideImage.Margin = new System.Windows.Forms.Padding(0, 1, 10, 2);
            this.tsbAddInsideImage.Name = "tsbAddInsideImage";
            this.tsbAddInsideImage.Size = new System.Drawing.Size(155, 30);
            this.tsbAddInsideImage.Text = "__Inside image";
            this.tsbAddInsideImage.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.tsbAddInsideImage.Click += new System.EventHandler(this.tsbAddInsideImage_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 33);
            // 
            // tsbRotateRearImage
            // 
            this.tsbRotateRearImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRotateRearImage.Enabled = false;
            this.tsbRotateRearImage.Image = global::HDialogs.Properties.Resources.rotate;
            this.tsbRotateRearImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRotateRearImage.Name = "tsbRotateRearImage";
            this.tsbRotateRearImage.Size = new System.Drawing.Size(34, 28);
            this.tsbRotateRearImage.Text = "_Rotate selected image";
            this.tsbRotateRearImage.Click += new System.EventHandler(this.tsbRotateRearImage_Click);
            // 
            // tsbMirrorRearImage
            // 
            this.tsbMirrorRearImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbMirrorRearImage.Enabled = false;
            this.tsbMirrorRearImage.Image = global::HDialogs.Properties.Resources.mirror;
            this.tsbMirrorRearImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbMirrorRearImage.Name = "tsbMirrorRearImage";
            this.tsbMirrorRearImage.Size = new System.Drawing.Size(34, 28);
            this.tsbMirrorRearImage.Text = "_Mirror selected image";
            this.tsbMirrorRearImage.Click += new System.EventHandler(this.tsbMirrorRearImage_Click);
            // 
            // tsbRemoveSelectedImage
            // 
            this.tsbRemoveSelectedImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRemoveSelectedImage.Enabled = false;
            this.tsbRemoveSelectedImage.Image = global::HDialogs.Properties.Resources.Delete_32;
            this.tsbRemoveSelectedImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRemoveSelectedImage.Name = "tsbRemoveSelectedImage";
            this.tsbRemoveSelectedImage.Size = new System.Drawing.Size(34, 28);
            this.tsbRemoveSelectedImage.Text = "_Remove selected image";
            this.tsbRemoveSelectedImage.Click += new System.EventHandler(this.tsbRemoveSelectedImage_Click);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Name = "columnHeader1";
            this.columnHeader1.Text = "Thickness";
            this.columnHeader1.Width.Absolute = 80;
            // 
            // cmColumnEdit
            // 
            this.cmColumnEdit.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmColumnEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsAppendColumn,
            this.tsInserColumn,
            this.tlDeleteColumn,
            this.tsEditColumn});
            this.cmColumnEdit.Name = "cmColumnEdit";
            this.cmColumnEdit.Size = new System.Drawing.Size(73, 100);
            // 
            // tsAppendColumn
            // 
            this.tsAppendColumn.Name = "tsAppendColumn";
            this.tsAppendColumn.Size = new System.Drawing.Size(72, 24);
            // 
            // tsInserColumn
            // 
            this.tsInserColumn.Name = "tsInserColumn";
            this.tsInserColumn.Size = new System.Drawing.Size(72, 24);
            // 
            // tlDeleteColumn
            // 
            this.tlDeleteColumn.Name = "tlDeleteColumn";
            this.tlDeleteColumn.Size = new System.Drawing.Size(72, 24);
            // 
            // tsEditColumn
            // 
            this.tsEditColumn.Name = "tsEditColumn";
            this.tsEditColumn.Size = new System.Drawing.Size(72, 24);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Name = "columnHeader2";
            this.columnHeader2.Text = "Name";
            this.columnHeader2.Width.Absolute = 150;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Name = "columnHeader3";
            this.columnHeader3.Text = "Material";
            this.columnHeader3.Width.Absolute = 180;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Name = "columnHeader4";
            this.columnHeader4.Text = "Weight [kg/m²]";
            this.columnHeader4.Width.Absolute = 90;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Name = "columnHeader5";
            this.columnHeader5.Text = "Color";
            this.columnHeader5.Width.Absolute = 220;
            // 
            // cmRowEdit
            // 
            this.cmRowEdit.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmRowEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlAppendLine,
            this.tsInsertLine,
            this.tsNewLine,
            this.tsDeleteLine,
            this.tsRepeatLine,
            this.tsEditLine});
            this.cmRowEdit.Name = "cmRowEdit";
            this.cmRowEdit.Size = new System.Drawing.Size(181, 196);
            // 
            // tlAppendLine
            // 
            this.tlAppendLine.Name = "tlAppendLine";
            this.tlAppendLine.Size = new System.Drawing.Size(180, 32);
            this.tlAppendLine.Text = "Append line";
            // 
            // tsInsertLine
            // 
            this.tsInsertLine.Name = "tsInsertLine";
            this.tsInsertLine.Size = new System.Drawing.Size(180, 32);
            this.tsInsertLine.Text = "Insert line";
            // 
            // tsNewLine
            // 
            this.tsNewLine.Name = "tsNewLine";
            this.tsNewLine.Size = new System.Drawing.Size(180, 32);
            this.tsNewLine.Text = "New line";
            // 
            // tsDeleteLine
            // 
            this.tsDeleteLine.Name = "tsDeleteLine";
            this.tsDeleteLine.Size = new System.Drawing.Size(180, 32);
            this.tsDeleteLine.Text = "Delete line";
            // 
            // tsRepeatLine
            // 
            this.tsRepeatLine.Name = "tsRepeatLine";
            this.tsRepeatLine.Size = new System.Drawing.Size(180, 32);
            this.tsRepeatLine.Text = "Repeat line";
            // 
            // tsEditLine
            // 
            this.tsEditLine.Name = "tsEditLine";
            this.tsEditLine.Size = new System.Drawing.Size(180, 32);
            this.tsEditLine.Text = "Edit line";
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "JPG|*.jpg|PNG|*.png";
            // 
            // buttonImageColumn1
            // 
            this.buttonImageColumn1.ButtonIcon = global::HDialogs.Properties.Resources.full_trash_16;
            this.buttonImageColumn1.HeaderText = "Action";
            this.buttonImageColumn1.MinimumWidth = 6;
            this.buttonImageColumn1.Name = "buttonImageColumn1";
            this.buttonImageColumn1.Width = 43;
            // 
            // coloredColumn1
            // 
            this.coloredColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.coloredColumn1.ButtonIcon = null;
            this.coloredColumn1.DataPropertyName = "Color";
            this.coloredColumn1.ExternalColorMessage = null;
            this.coloredColumn1.HeaderText = "Color";
            this.coloredColumn1.MinimumWidth = 6;
            this.coloredColumn1.Name = "coloredColumn1";
            this.coloredColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.coloredColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Dlg_WU_GlassPanelTable
            // 
            this.Controls.Add(this.tbMain);
            this.Controls.Add(this.gbBasic);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(820, 565);
            this.Name = "Dlg_WU_GlassPanelTable";
            this.Size = new System.Drawing.Size(820, 764);
            this.Load += new System.EventHandler(this.Dlg_WU_GlassPanelTable_Load);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.Dlg_WU_GlassPanelTable_Layout);
            this.gbBasic.ResumeLayout(false);
            this.tpCommercialData.ResumeLayout(false);
            this.pCommercialRight.ResumeLayout(false);
            this.gbPriceTable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMetalSheetTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPriceTable)).EndInit();
            this.cmAddColumnRow.ResumeLayout(false);
            this.pUseDefaultSurfaceFinish.ResumeLayout(false);
            this.pUseDefaultSurfaceFinish.PerformLayout();
            this.pPriceTable.ResumeLayout(false);
            this.gbCalculationVariable.ResumeLayout(false);
            this.gbSupplier.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pCommercialLeft.ResumeLayout(false);
            this.gbSurcharges.ResumeLayout(false);
            this.tbSurcharges.ResumeLayout(false);
            this.tpSurface.ResumeLayout(false);
            this.tpHeightWidthRatio.ResumeLayout(false);
            this.tpDimMin.ResumeLayout(false);
            this.tpDimMax.ResumeLayout(false);
            this.gbIrregularShapedGlass.ResumeLayout(false);
            this.gbAdditionalPrices.ResumeLayout(false);
            this.pCommercialData.ResumeLayout(false);
            this.pComprehensivePrice.ResumeLayout(false);
            this.tbDefinition.ResumeLayout(false);
            this.spGeneral.Panel1.ResumeLayout(false);
            this.spGeneral.Panel2.ResumeLayout(false);
            this.spGeneral.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spGeneral)).EndInit();
            this.spGeneral.ResumeLayout(false);
            this.gbGeneralView.ResumeLayout(false);
            this.pGeneralAndSummary.ResumeLayout(false);
            this.gbGeneral.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.pSeriesCodeText.ResumeLayout(false);
            this.pSeriesCodeText.PerformLayout();
            this.pTotalThicknessInside.ResumeLayout(false);
            this.pTotalThicknessInsulation.ResumeLayout(false);
            this.pTotalThicknessOutside.ResumeLayout(false);
            this.pThickness.ResumeLayout(false);
            this.pMaxHeightWidthRatio.ResumeLayout(false);
            this.pWeight.ResumeLayout(false);
            this.pMinimumSurface.ResumeLayout(false);
            this.pMaximumSurface.ResumeLayout(false);
            this.pMaximumHeight.ResumeLayout(false);
            this.pMaximumWidth.ResumeLayout(false);
            this.pAmountPanes.ResumeLayout(false);
            this.GRBOX_SwapingDimension.ResumeLayout(false);
            this.gbSummary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.compositeGrid)).EndInit();
            this.cmRowGrid.ResumeLayout(false);
            this.tbMain.ResumeLayout(false);
            this.tpTechnicalData.ResumeLayout(false);
            this.tlpTechnical.ResumeLayout(false);
            this.pTechnicalRight.ResumeLayout(false);
            this.gbColor.ResumeLayout(false);
            this.gbSurfaceFinishAndColor.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.gbSurfaceFinishOnly.ResumeLayout(false);
            this.pTechnicalLeft.ResumeLayout(false);
            this.pTechnicalLeft.PerformLayout();
            this.gbGlassExtraInfo.ResumeLayout(false);
            this.gbGlassExtraInfo.PerformLayout();
            this.gbStatics.ResumeLayout(false);
            this.gbThermalData.ResumeLayout(false);
            this.gbThermalData.PerformLayout();
            this.tbDesigner.ResumeLayout(false);
            this.tbDesigner.PerformLayout();
            this.sHorizontalSpliter.Panel1.ResumeLayout(false);
            this.sHorizontalSpliter.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sHorizontalSpliter)).EndInit();
            this.sHorizontalSpliter.ResumeLayout(false);
            this.tsDesigner.ResumeLayout(false);
            this.tsDesigner.PerformLayout();
            this.cmColumnEdit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.cmRowEdit.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
