namespace Ccs
{
    public partial class Dlg_WU_PieceArticleTabsCtrl : System.Windows.Forms.UserControl, IDlg_WU_SaveControlsConfiguration, IDlg_WU_ManagedAncestorEdit, IDlg_WU_ManagedAncestor
    {
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dlg_WU_PieceArticleTabsCtrl));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            bShowBigPriceEditor.Image = (System.Drawing.Image)resources.GetObject("bShowBigPriceEditor.Image");
            bShowBigPriceEditor.Location = new System.Drawing.Point(424, 11);
            bShowBigPriceEditor.Name = "bShowBigPriceEditor";
            bShowBigPriceEditor.Size = new System.Drawing.Size(20, 20);
            bShowBigPriceEditor.TabIndex = 36;
            bShowBigPriceEditor.TabStop = false;
            bShowBigPriceEditor.UseVisualStyleBackColor = false;
            bShowBigPriceEditor.Click += new System.EventHandler(bShowBigPriceEditor_Click);
            // 
            // DGV_PalettePricesList
            // 
            DGV_PalettePricesList.AllowUserToAddRows = false;
            DGV_PalettePricesList.AutoGenerateColumns = false;
            DGV_PalettePricesList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            DGV_PalettePricesList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            DGV_PalettePricesList.BackgroundColor = System.Drawing.SystemColors.Window;
            DGV_PalettePricesList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            DGV_PalettePricesList.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            DGV_PalettePricesList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            DGV_PalettePricesList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DGV_PalettePricesList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            palette,
            dataGridViewTextBoxColumnPrice_PaletteId,
            dataGridViewTextBoxColumnPrice_ArtId,
            dataGridViewTextBoxColumnPrice_Palette,
            dataGridViewTextBoxColumnPrice_PU1,
            dataGridViewTextBoxColumnPrice_RefCode});
            DGV_PalettePricesList.DataSource = bindingSourcePriceTable;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            DGV_PalettePricesList.DefaultCellStyle = dataGridViewCellStyle2;
            DGV_PalettePricesList.Dock = System.Windows.Forms.DockStyle.Fill;
            DGV_PalettePricesList.GridColor = System.Drawing.SystemColors.WindowText;
            DGV_PalettePricesList.Location = new System.Drawing.Point(3, 38);
            DGV_PalettePricesList.MinimumSize = new System.Drawing.Size(0, 100);
            DGV_PalettePricesList.MultiSelect = false;
            DGV_PalettePricesList.Name = "DGV_PalettePricesList";
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.Format = "N2";
            dataGridViewCellStyle3.NullValue = "0,00";
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            DGV_PalettePricesList.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            DGV_PalettePricesList.RowHeadersVisible = false;
            DGV_PalettePricesList.RowHeadersWidth = 20;
            DGV_PalettePricesList.RowTemplate.DividerHeight = 1;
            DGV_PalettePricesList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            DGV_PalettePricesList.Size = new System.Drawing.Size(444, 100);
            DGV_PalettePricesList.TabIndex = 0;
            DGV_PalettePricesList.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(DGV_PalettePricesListCellBeginEdit);
            DGV_PalettePricesList.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(DGV_PalettePricesList_CellValidated);
            DGV_PalettePricesList.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(dataGridViewX3_CellValidating);
            DGV_PalettePricesList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(dataGridViewPrice_CellValueChanged);
            DGV_PalettePricesList.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(dataGridViewX3_DataError);
            DGV_PalettePricesList.DoubleClick += new System.EventHandler(DGV_PalettePricesList_OnDoubleClick);
            DGV_PalettePricesList.MouseDown += new System.Windows.Forms.MouseEventHandler(DGV_PalettePricesList_MouseDown);
            // 
            // palette
            // 
            palette.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            palette.ChildDisplayMember = null;
            palette.DataPropertyName = "paletteID";
            palette.DataSource = bindingSourcePriceTableComboBoxPalette;
            palette.DisplayMember = "text";
            palette.HeaderText = "_Palette/PU";
            palette.MinimumWidth = 6;
            palette.Name = "palette";
            palette.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            palette.ValueMember = "number";
            // 
            // bindingSourcePriceTableComboBoxPalette
            // 
            bindingSourcePriceTableComboBoxPalette.DataMember = "pricePaletteCBOTable";
            bindingSourcePriceTableComboBoxPalette.DataSource = dataSet1;
            // 
            // dataGridViewTextBoxColumnPrice_PaletteId
            // 
            dataGridViewTextBoxColumnPrice_PaletteId.DataPropertyName = "paletteID";
            dataGridViewTextBoxColumnPrice_PaletteId.HeaderText = "paletteID";
            dataGridViewTextBoxColumnPrice_PaletteId.MinimumWidth = 6;
            dataGridViewTextBoxColumnPrice_PaletteId.Name = "dataGridViewTextBoxColumnPrice_PaletteId";
            dataGridViewTextBoxColumnPrice_PaletteId.ReadOnly = true;
            dataGridViewTextBoxColumnPrice_PaletteId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumnPrice_PaletteId.Visible = false;
            // 
            // dataGridViewTextBoxColumnPrice_ArtId
            // 
            dataGridViewTextBoxColumnPrice_ArtId.DataPropertyName = "artID";
            dataGridViewTextBoxColumnPrice_ArtId.HeaderText = "artID";
            dataGridViewTextBoxColumnPrice_ArtId.MinimumWidth = 6;
            dataGridViewTextBoxColumnPrice_ArtId.Name = "dataGridViewTextBoxColumnPrice_ArtId";
            dataGridViewTextBoxColumnPrice_ArtId.ReadOnly = true;
            dataGridViewTextBoxColumnPrice_ArtId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumnPrice_ArtId.Visible = false;
            // 
            // dataGridViewTextBoxColumnPrice_Palette
            // 
            dataGridViewTextBoxColumnPrice_Palette.DataPropertyName = "palette";
            dataGridViewTextBoxColumnPrice_Palette.HeaderText = "palette";
            dataGridViewTextBoxColumnPrice_Palette.MinimumWidth = 6;
            dataGridViewTextBoxColumnPrice_Palette.Name = "dataGridViewTextBoxColumnPrice_Palette";
            dataGridViewTextBoxColumnPrice_Palette.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            dataGridViewTextBoxColumnPrice_Palette.Visible = false;
            // 
            // dataGridViewTextBoxColumnPrice_PU1
            // 
            dataGridViewTextBoxColumnPrice_PU1.DataPropertyName = "1";
            dataGridViewTextBoxColumnPrice_PU1.HeaderText = "1";
            dataGridViewTextBoxColumnPrice_PU1.MinimumWidth = 6;
            dataGridViewTextBoxColumnPrice_PU1.Name = "dataGridViewTextBoxColumnPrice_PU1";
            dataGridViewTextBoxColumnPrice_PU1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumnPrice_RefCode
            // 
            dataGridViewTextBoxColumnPrice_RefCode.DataPropertyName = "refCode";
            dataGridViewTextBoxColumnPrice_RefCode.HeaderText = "Ref. code";
            dataGridViewTextBoxColumnPrice_RefCode.Name = "dataGridViewTextBoxColumnPrice_RefCode";
            // 
            // bindingSourcePriceTable
            // 
            bindingSourcePriceTable.DataMember = "pricetable";
            bindingSourcePriceTable.DataSource = dataSet1;
            // 
            // cbDisplayRefCode
            // 
            cbDisplayRefCode.AutoSize = true;
            cbDisplayRefCode.Dock = System.Windows.Forms.DockStyle.Bottom;
            cbDisplayRefCode.Location = new System.Drawing.Point(3, 16);
            cbDisplayRefCode.Name = "cbDisplayRefCode";
            cbDisplayRefCode.Padding = new System.Windows.Forms.Padding(2, 2, 2, 3);
            cbDisplayRefCode.Size = new System.Drawing.Size(444, 22);
            cbDisplayRefCode.TabIndex = 6;
            cbDisplayRefCode.Text = "_Display ref code per surface finish";
            cbDisplayRefCode.UseVisualStyleBackColor = true;
            cbDisplayRefCode.CheckedChanged += new System.EventHandler(cbDisplayRefCode_CheckedChanged);
            // 
            // lblArticle
            // 
            lblArticle.AutoSize = true;
            lblArticle.BackColor = System.Drawing.Color.Transparent;
            lblArticle.Dock = System.Windows.Forms.DockStyle.Fill;
            lblArticle.ForeColor = System.Drawing.SystemColors.WindowText;
            lblArticle.Location = new System.Drawing.Point(3, 0);
            lblArticle.Name = "lblArticle";
            lblArticle.Size = new System.Drawing.Size(83, 28);
            lblArticle.TabIndex = 45;
            lblArticle.Text = "_Article:";
            lblArticle.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // TXT_ArticleNumber
            // 
            TXT_ArticleNumber.BackColor = System.Drawing.Color.White;
            TXT_ArticleNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            TXT_ArticleNumber.Enabled = false;
            TXT_ArticleNumber.ForeColor = System.Drawing.SystemColors.WindowText;
            TXT_ArticleNumber.Location = new System.Drawing.Point(29, 3);
            TXT_ArticleNumber.MaxLength = 55;
            TXT_ArticleNumber.MinimumSize = new System.Drawing.Size(0, 20);
            TXT_ArticleNumber.Name = "TXT_ArticleNumber";
            TXT_ArticleNumber.ReadOnly = true;
            TXT_ArticleNumber.Size = new System.Drawing.Size(823, 20);
            TXT_ArticleNumber.TabIndex = 1;
            TXT_ArticleNumber.WordWrap = false;
            // 
            // LBL_Description
            // 
            LBL_Description.AutoSize = true;
            LBL_Description.BackColor = System.Drawing.Color.Transparent;
            LBL_Description.Dock = System.Windows.Forms.DockStyle.Fill;
            LBL_Description.ForeColor = System.Drawing.SystemColors.WindowText;
            LBL_Description.Location = new System.Drawing.Point(3, 28);
            LBL_Description.Name = "LBL_Description";
            LBL_Description.Size = new System.Drawing.Size(83, 26);
            LBL_Description.TabIndex = 35;
            LBL_Description.Text = "_Description:";
            LBL_Description.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // bindingNavigatorAddNewItem
            // 
            bindingNavigatorAddNewItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            bindingNavigatorAddNewItem.Name = "bindingNavigatorAddNewItem";
            bindingNavigatorAddNewItem.RightToLeftAutoMirrorImage = true;
            bindingNavigatorAddNewItem.Size = new System.Drawing.Size(23, 22);
            bindingNavigatorAddNewItem.Text = "Add new";
            bindingNavigatorAddNewItem.Visible = false;
            // 
            // bindingNavigatorCountItem
            // 
            bindingNavigatorCountItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            bindingNavigatorCountItem.Size = new System.Drawing.Size(33, 22);
            bindingNavigatorCountItem.Text = "of {0}";
            // 
            // bindingNavigatorDeleteItem
            // 
            bindingNavigatorDeleteItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            bindingNavigatorDeleteItem.Name = "bindingNavigatorDeleteItem";
            bindingNavigatorDeleteItem.RightToLeftAutoMirrorImage = true;
            bindingNavigatorDeleteItem.Size = new System.Drawing.Size(23, 22);
            bindingNavigatorDeleteItem.Visible = false;
            // 
            // bindingNavigatorMoveFirstItem
            // 
            bindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
            bindingNavigatorMoveFirstItem.Size = new System.Drawing.Size(23, 22);
            // 
            // bindingNavigatorMovePreviousItem
            // 
            bindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
            bindingNavigatorMovePreviousItem.Size = new System.Drawing.Size(23, 22);
            // 
            // bindingNavigatorSeparator
            // 
            bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            bindingNavigatorSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorPositionItem
            // 
            bindingNavigatorPositionItem.AccessibleName = "Position";
            bindingNavigatorPositionItem.AutoSize = false;
            bindingNavigatorPositionItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            bindingNavigatorPositionItem.Size = new System.Drawing.Size(50, 20);
            bindingNavigatorPositionItem.Text = "0";
            // 
            // bindingNavigatorSeparator1
            // 
            bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorMoveNextItem
            // 
            bindingNavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            bindingNavigatorMoveNextItem.Size = new System.Drawing.Size(23, 22);
            // 
            // bindingNavigatorMoveLastItem
            // 
            bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            bindingNavigatorMoveLastItem.Size = new System.Drawing.Size(23, 22);
            // 
            // bindingNavigatorSeparator2
            // 
            bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            bindingNavigatorSeparator2.Size = new System.Drawing.Size(6, 25);
            bindingNavigatorSeparator2.Visible = false;
            // 
            // newToolStripButton
            // 
            newToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            newToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            newToolStripButton.Name = "newToolStripButton";
            newToolStripButton.Size = new System.Drawing.Size(23, 22);
            newToolStripButton.Text = "&New";
            newToolStripButton.Visible = false;
            // 
            // saveToolStripButton
            // 
            saveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            saveToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            saveToolStripButton.Name = "saveToolStripButton";
            saveToolStripButton.Size = new System.Drawing.Size(23, 22);
            saveToolStripButton.Text = "&Save";
            saveToolStripButton.Visible = false;
            // 
            // printToolStripButton
            // 
            printToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            printToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            printToolStripButton.Name = "printToolStripButton";
            printToolStripButton.Size = new System.Drawing.Size(23, 22);
            printToolStripButton.Text = "&Print";
            printToolStripButton.Visible = false;
            // 
            // toolStripSeparator
            // 
            toolStripSeparator.Name = "toolStripSeparator";
            toolStripSeparator.Size = new System.Drawing.Size(6, 25);
            toolStripSeparator.Visible = false;
            // 
            // cutToolStripButton
            // 
            cutToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            cutToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            cutToolStripButton.Name = "cutToolStripButton";
            cutToolStripButton.Size = new System.Drawing.Size(23, 22);
            cutToolStripButton.Text = "C&ut";
            cutToolStripButton.Visible = false;
            // 
            // copyToolStripButton
            // 
            copyToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            copyToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            copyToolStripButton.Name = "copyToolStripButton";
            copyToolStripButton.Size = new System.Drawing.Size(23, 22);
            copyToolStripButton.Text = "&Copy";
            copyToolStripButton.Visible = false;
            // 
            // pasteToolStripButton
            // 
            pasteToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            pasteToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            pasteToolStripButton.Name = "pasteToolStripButton";
            pasteToolStripButton.Size = new System.Drawing.Size(23, 22);
            pasteToolStripButton.Text = "&Paste";
            pasteToolStripButton.Visible = false;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            toolStripSeparator1.Visible = false;
            // 
            // helpToolStripButton
            // 
            helpToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            helpToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            helpToolStripButton.Name = "helpToolStripButton";
            helpToolStripButton.Size = new System.Drawing.Size(23, 22);
            helpToolStripButton.Text = "He&lp";
            helpToolStripButton.Visible = false;
            // 
            // Cancel
            // 
            Cancel.BackColor = System.Drawing.Color.Transparent;
            Cancel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            Cancel.ImageTransparentColor = System.Drawing.Color.Transparent;
            Cancel.Name = "Cancel";
            Cancel.Size = new System.Drawing.Size(23, 22);
            Cancel.Visible = false;
            // 
            // bindingSourceMaterialTableComboBoxMaterial
            // 
            bindingSourceMaterialTableComboBoxMaterial.DataMember = "MaterialSelectionCBOTable";
            bindingSourceMaterialTableComboBoxMaterial.DataSource = dataSet1;
            // 
            // bindingSourceTimeTableComboBoxCalcVar
            // 
            bindingSourceTimeTableComboBoxCalcVar.DataMember = "calcVarTimeCBO";
            bindingSourceTimeTableComboBoxCalcVar.DataSource = dataSet1;
            // 
            // paletteID
            // 
            paletteID.DataPropertyName = "paletteID";
            paletteID.HeaderText = "paletteID";
            paletteID.MinimumWidth = 6;
            paletteID.Name = "paletteID";
            paletteID.ReadOnly = true;
            paletteID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            paletteID.Visible = false;
            paletteID.Width = 125;
            // 
            // panelFill
            // 
            panelFill.Dock = System.Windows.Forms.DockStyle.Fill;
            panelFill.Location = new System.Drawing.Point(0, 0);
            panelFill.Name = "panelFill";
            panelFill.Size = new System.Drawing.Size(1003, 25);
            panelFill.TabIndex = 0;
            // 
            // contextMenuStripPriceTable
            // 
            contextMenuStripPriceTable.ImageScalingSize = new System.Drawing.Size(20, 20);
            contextMenuStripPriceTable.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            toolStripPricePaletteAppend,
            toolStripPricePaletteRepeat,
            toolStripPricePaletteDelete,
            toolStripPricePackageUnitAppend,
            toolStripPricePackageUnitEdit,
            toolStripPricePackageUnitDelete});
            contextMenuStripPriceTable.Name = "contextMenuStripPreis";
            contextMenuStripPriceTable.Size = new System.Drawing.Size(156, 136);
            // 
            // toolStripPricePaletteAppend
            // 
            toolStripPricePaletteAppend.Name = "toolStripPricePaletteAppend";
            toolStripPricePaletteAppend.Size = new System.Drawing.Size(155, 22);
            toolStripPricePaletteAppend.Text = "Append palette";
            toolStripPricePaletteAppend.Click += new System.EventHandler(toolStripPricePaletteAppend_Click);
            // 
            // toolStripPricePaletteRepeat
            // 
            toolStripPricePaletteRepeat.Name = "toolStripPricePaletteRepeat";
            toolStripPricePaletteRepeat.Size = new System.Drawing.Size(155, 22);
            toolStripPricePaletteRepeat.Text = "Repeat palette";
            toolStripPricePaletteRepeat.Click += new System.EventHandler(toolStripPricePaletteRepeat_Click);
            // 
            // toolStripPricePaletteDelete
            // 
            toolStripPricePaletteDelete.Name = "toolStripPricePaletteDelete";
            toolStripPricePaletteDelete.Size = new System.Drawing.Size(155, 22);
            toolStripPricePaletteDelete.Text = "Delete palette";
            toolStripPricePaletteDelete.Click += new System.EventHandler(toolStripPricePaletteDelete_Click);
            // 
            // toolStripPricePackageUnitAppend
            // 
            toolStripPricePackageUnitAppend.Name = "toolStripPricePackageUnitAppend";
            toolStripPricePackageUnitAppend.Size = new System.Drawing.Size(155, 22);
            toolStripPricePackageUnitAppend.Text = "Append unit";
            toolStripPricePackageUnitAppend.Click += new System.EventHandler(toolStripPricePackageUnitAppend_Click);
            // 
            // toolStripPricePackageUnitEdit
            // 
            toolStripPricePackageUnitEdit.Name = "toolStripPricePackageUnitEdit";
            toolStripPricePackageUnitEdit.Size = new System.Drawing.Size(155, 22);
            toolStripPricePackageUnitEdit.Text = "Edit Unit";
            toolStripPricePackageUnitEdit.Click += new System.EventHandler(toolStripPricePackageUnitEdit_Click);
            // 
            // toolStripPricePackageUnitDelete
            // 
            toolStripPricePackageUnitDelete.Name = "toolStripPricePackageUnitDelete";
            toolStripPricePackageUnitDelete.Size = new System.Drawing.Size(155, 22);
            toolStripPricePackageUnitDelete.Text = "Delete unit";
            toolStripPricePackageUnitDelete.Click += new System.EventHandler(toolStripPricePackageUnitDelete_Click);
            // 
            // openFileDialog
            // 
            #pragma warning disable CA1416
            openFileDialog.FileName = "openFileDialog1";
            #pragma warning restore CA1416
            // 
            // ItemFront
            // 
            ItemFront.Text = "Front";
            // 
            // ItemBack
            // 
            ItemBack.Text = "Back";
            // 
            // ItemRight
            // 
            ItemRight.Text = "Right";
            // 
            // ItemLeft
            // 
            ItemLeft.Text = "Left";
            // 
            // ItemTop
            // 
            ItemTop.Text = "Top";
            // 
            // ItemBottom
            // 
            ItemBottom.Text = "Bottom";
            // 
            // tabControl2
            // 
            tabControl2.Controls.Add(TBC_MainData);
            tabControl2.Controls.Add(tabPageViews);
            tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControl2.Location = new System.Drawing.Point(0, 0);
            tabControl2.Name = "tabControl2";
            tabControl2.SelectedIndex = 0;
            tabControl2.Size = new System.Drawing.Size(1096, 675);
            tabControl2.TabIndex = 5;
            tabControl2.SelectedIndexChanged += new System.EventHandler(tabControl2_SelectedIndexChanged);
            // 
            // TBC_MainData
            // 
            TBC_MainData.Controls.Add(tableLayoutPanel12);
            TBC_MainData.Location = new System.Drawing.Point(4, 22);
            TBC_MainData.Name = "TBC_MainData";
            TBC_MainData.Padding = new System.Windows.Forms.Padding(3);
            TBC_MainData.Size = new System.Drawing.Size(1088, 649);
            TBC_MainData.TabIndex = 0;
            TBC_MainData.Text = "Main data";
            TBC_MainData.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel12
            // 
            tableLayoutPanel12.AutoSize = true;
            tableLayoutPanel12.ColumnCount = 1;
            tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel12.Controls.Add(tableLayoutPanel11, 0, 0);
            tableLayoutPanel12.Controls.Add(tableLayoutPanel13, 0, 1);
            tableLayoutPanel12.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel12.Location = new System.Drawing.Point(3, 3);
            tableLayoutPanel12.Name = "tableLayoutPanel12";
            tableLayoutPanel12.RowCount = 2;
            tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tableLayoutPanel12.Size = new System.Drawing.Size(1082, 643);
            tableLayoutPanel12.TabIndex = 63;
            // 
            // tableLayoutPanel11
            // 
            tableLayoutPanel11.AutoSize = true;
            tableLayoutPanel11.ColumnCount = 3;
            tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel11.Controls.Add(tableLayoutPanel10, 1, 0);
            tableLayoutPanel11.Controls.Add(tableLayoutPanel8, 0, 0);
            tableLayoutPanel11.Controls.Add(DRW_SmalPicture, 2, 0);
            tableLayoutPanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel11.Location = new System.Drawing.Point(3, 3);
            tableLayoutPanel11.Name = "tableLayoutPanel11";
            tableLayoutPanel11.RowCount = 1;
            tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel11.Size = new System.Drawing.Size(1205, 138);
            tableLayoutPanel11.TabIndex = 62;
            // 
            // tableLayoutPanel10
            // 
            tableLayoutPanel10.AutoSize = true;
            tableLayoutPanel10.ColumnCount = 1;
            tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel10.Controls.Add(btnCountryFlag, 0, 0);
            tableLayoutPanel10.Controls.Add(btnEditDescription, 0, 1);
            tableLayoutPanel10.Controls.Add(btnRemoveImage, 0, 4);
            tableLayoutPanel10.Controls.Add(btnOpenImagePreview, 0, 3);
            tableLayoutPanel10.Controls.Add(btnLoadImage, 0, 2);
            tableLayoutPanel10.Location = new System.Drawing.Point(953, 3);
            tableLayoutPanel10.Name = "tableLayoutPanel10";
            tableLayoutPanel10.RowCount = 5;
            tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel10.Size = new System.Drawing.Size(26, 130);
            tableLayoutPanel10.TabIndex = 61;
            // 
            // btnRemoveImage
            // 
            btnRemoveImage.AccessibleRole = System.Windows.Forms.AccessibleRole.ButtonDropDown;
            btnRemoveImage.AutoSize = true;
            btnRemoveImage.BackColor = System.Drawing.Color.Transparent;
            btnRemoveImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btnRemoveImage.Dock = System.Windows.Forms.DockStyle.Fill;
            btnRemoveImage.Enabled = false;
            btnRemoveImage.Image = (System.Drawing.Image)resources.GetObject("btnRemoveImage.Image");
            btnRemoveImage.Location = new System.Drawing.Point(3, 107);
            btnRemoveImage.MaximumSize = new System.Drawing.Size(20, 20);
            btnRemoveImage.MinimumSize = new System.Drawing.Size(20, 20);
            btnRemoveImage.Name = "btnRemoveImage";
            btnRemoveImage.Size = new System.Drawing.Size(20, 20);
            btnRemoveImage.TabIndex = 1;
            btnRemoveImage.UseVisualStyleBackColor = false;
            btnRemoveImage.Click += new System.EventHandler(btnRemoveImage_Click);
            // 
            // btnOpenImagePreview
            // 
            btnOpenImagePreview.AccessibleRole = System.Windows.Forms.AccessibleRole.ButtonDropDown;
            btnOpenImagePreview.AutoSize = true;
            btnOpenImagePreview.BackColor = System.Drawing.Color.Transparent;
            btnOpenImagePreview.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btnOpenImagePreview.Dock = System.Windows.Forms.DockStyle.Fill;
            btnOpenImagePreview.Enabled = false;
            btnOpenImagePreview.Image = (System.Drawing.Image)resources.GetObject("btnOpenImagePreview.Image");
            btnOpenImagePreview.Location = new System.Drawing.Point(3, 81);
            btnOpenImagePreview.MaximumSize = new System.Drawing.Size(20, 20);
            btnOpenImagePreview.MinimumSize = new System.Drawing.Size(20, 20);
            btnOpenImagePreview.Name = "btnOpenImagePreview";
            btnOpenImagePreview.Size = new System.Drawing.Size(20, 20);
            btnOpenImagePreview.TabIndex = 1;
            btnOpenImagePreview.UseVisualStyleBackColor = false;
            btnOpenImagePreview.Click += new System.EventHandler(btnOpenImagePreview_Click);
            // 
            // btnLoadImage
            // 
            btnLoadImage.AccessibleRole = System.Windows.Forms.AccessibleRole.ButtonDropDown;
            btnLoadImage.AutoSize = true;
            btnLoadImage.BackColor = System.Drawing.Color.Transparent;
            btnLoadImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btnLoadImage.Dock = System.Windows.Forms.DockStyle.Fill;
            btnLoadImage.Image = (System.Drawing.Image)resources.GetObject("btnLoadImage.Image");
            btnLoadImage.Location = new System.Drawing.Point(3, 55);
            btnLoadImage.MaximumSize = new System.Drawing.Size(20, 20);
            btnLoadImage.MinimumSize = new System.Drawing.Size(20, 20);
            btnLoadImage.Name = "btnLoadImage";
            btnLoadImage.Size = new System.Drawing.Size(20, 20);
            btnLoadImage.TabIndex = 1;
            btnLoadImage.UseVisualStyleBackColor = false;
            btnLoadImage.Click += new System.EventHandler(btnLoadImage_Click);
            // 
            // tableLayoutPanel8
            // 
            tableLayoutPanel8.AutoSize = true;
            tableLayoutPanel8.ColumnCount = 2;
            tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel8.Controls.Add(tableLayoutPanel9, 1, 2);
            tableLayoutPanel8.Controls.Add(lblArticle, 0, 0);
            tableLayoutPanel8.Controls.Add(tableLayoutPanel7, 1, 0);
            tableLayoutPanel8.Controls.Add(LBL_Description, 0, 1);
            tableLayoutPanel8.Controls.Add(LBL_TemplateType, 0, 2);
            tableLayoutPanel8.Controls.Add(TXT_Description, 1, 1);
            tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel8.Location = new System.Drawing.Point(3, 3);
            tableLayoutPanel8.Name = "tableLayoutPanel8";
            tableLayoutPanel8.RowCount = 4;
            tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel8.Size = new System.Drawing.Size(944, 132);
            tableLayoutPanel8.TabIndex = 60;
            // 
            // tableLayoutPanel9
            // 
            tableLayoutPanel9.AutoSize = true;
            tableLayoutPanel9.ColumnCount = 4;
            tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel9.Location = new System.Drawing.Point(108, 64);
            tableLayoutPanel9.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel9.MaximumSize = new System.Drawing.Size(0, 26);
            tableLayoutPanel9.Name = "tableLayoutPanel9";
            tableLayoutPanel9.RowCount = 1;
            tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel9.Size = new System.Drawing.Size(855, 1);
            tableLayoutPanel9.TabIndex = 61;
            // 
            // tableLayoutPanel7
            // 
            tableLayoutPanel7.AutoSize = true;
            tableLayoutPanel7.ColumnCount = 2;
            tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel7.Controls.Add(btnHistory, 0, 0);
            tableLayoutPanel7.Controls.Add(TXT_ArticleNumber, 1, 0);
            tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel7.Location = new System.Drawing.Point(89, 0);
            tableLayoutPanel7.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel7.Name = "tableLayoutPanel7";
            tableLayoutPanel7.RowCount = 1;
            tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tableLayoutPanel7.Size = new System.Drawing.Size(855, 28);
            tableLayoutPanel7.TabIndex = 59;
            // 
            // LBL_TemplateType
            // 
            LBL_TemplateType.AutoSize = true;
            LBL_TemplateType.BackColor = System.Drawing.Color.Transparent;
            LBL_TemplateType.Dock = System.Windows.Forms.DockStyle.Fill;
            LBL_TemplateType.ForeColor = System.Drawing.SystemColors.WindowText;
            LBL_TemplateType.Location = new System.Drawing.Point(3, 54);
            LBL_TemplateType.MaximumSize = new System.Drawing.Size(0, 22);
            LBL_TemplateType.Name = "LBL_TemplateType";
            LBL_TemplateType.Size = new System.Drawing.Size(83, 22);
            LBL_TemplateType.TabIndex = 54;
            LBL_TemplateType.Text = "_Template type:";
            LBL_TemplateType.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            LBL_TemplateType.Visible = false;
            // 
            // tableLayoutPanel13
            // 
            tableLayoutPanel13.AutoScroll = true;
            tableLayoutPanel13.AutoSize = true;
            tableLayoutPanel13.ColumnCount = 2;
            tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel13.Controls.Add(tableLayoutPanel4, 0, 0);
            tableLayoutPanel13.Controls.Add(tableLayoutPanel3, 1, 0);
            tableLayoutPanel13.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel13.Location = new System.Drawing.Point(3, 147);
            tableLayoutPanel13.Name = "tableLayoutPanel13";
            tableLayoutPanel13.RowCount = 1;
            tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel13.Size = new System.Drawing.Size(1205, 493);
            tableLayoutPanel13.TabIndex = 63;
            // 
            // tableLayoutPanel4
            // 
            tableLayoutPanel4.AutoSize = true;
            tableLayoutPanel4.ColumnCount = 1;
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel4.Controls.Add(GBX_SurfaceFinish, 0, 0);
            tableLayoutPanel4.Controls.Add(GBX_SupplierCurrency, 0, 1);
            tableLayoutPanel4.Controls.Add(GBX_Prices, 0, 2);
            tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel4.Location = new System.Drawing.Point(3, 3);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 3;
            tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tableLayoutPanel4.Size = new System.Drawing.Size(456, 494);
            tableLayoutPanel4.TabIndex = 60;
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.AutoSize = true;
            tableLayoutPanel3.ColumnCount = 1;
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel3.Controls.Add(GBX_TimeAssignment, 0, 1);
            tableLayoutPanel3.Controls.Add(GBX_Material, 0, 2);
            tableLayoutPanel3.Controls.Add(GBX_TechnicalData, 0, 3);
            tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel3.Location = new System.Drawing.Point(465, 3);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 5;
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel3.Size = new System.Drawing.Size(737, 494);
            tableLayoutPanel3.TabIndex = 59;
            // 
            // tabPageViews
            // 
            tabPageViews.Controls.Add(splitContainer1);
            tabPageViews.Location = new System.Drawing.Point(4, 22);
            tabPageViews.Name = "tabPageViews";
            tabPageViews.Padding = new System.Windows.Forms.Padding(3);
            tabPageViews.Size = new System.Drawing.Size(1088, 649);
            tabPageViews.TabIndex = 3;
            tabPageViews.Text = "Views";
            tabPageViews.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            splitContainer1.Location = new System.Drawing.Point(3, 3);
            splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(panel3);
            splitContainer1.Panel1.Controls.Add(panel4);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(panel1);
            splitContainer1.Panel2.Controls.Add(label2);
            splitContainer1.Panel2.Controls.Add(label1);
            splitContainer1.Panel2.Controls.Add(LBL_Move);
            splitContainer1.Panel2.Controls.Add(BTN_Translaton);
            splitContainer1.Panel2.Controls.Add(TXT_TranslationY);
            splitContainer1.Panel2.Controls.Add(TXT_TranslationX);
            splitContainer1.Panel2.Controls.Add(LBL_RotateAxis);
            splitContainer1.Panel2.Controls.Add(TXT_RotateAxis);
            splitContainer1.Panel2.Controls.Add(BTN_MirrorY);
            splitContainer1.Panel2.Controls.Add(BTN_Rotate);
            splitContainer1.Panel2.Controls.Add(BTN_MirrorX);
            splitContainer1.Panel2.Controls.Add(LBL_Mirror);
            splitContainer1.Panel2.Controls.Add(lblParentId);
            splitContainer1.Panel2.Controls.Add(btnParentIdSelect);
            splitContainer1.Panel2.Controls.Add(tBoxParentIdCode);
            splitContainer1.Size = new System.Drawing.Size(1082, 643);
            splitContainer1.SplitterDistance = 654;
            splitContainer1.SplitterWidth = 2;
            splitContainer1.TabIndex = 0;
            // 
            // panel3
            // 
            panel3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            panel3.Controls.Add(bt_Export2DDXF);
            panel3.Controls.Add(bt_ImportInfo);
            panel3.Controls.Add(bt_ImportImage);
            panel3.Controls.Add(bt_Import3DMesh);
            panel3.Controls.Add(bt_Import2DDXF);
            panel3.Location = new System.Drawing.Point(0, 0);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(651, 45);
            panel3.TabIndex = 3;
            // 
            // bt_Export2DDXF
            // 
            bt_Export2DDXF.Dock = System.Windows.Forms.DockStyle.Right;
            bt_Export2DDXF.FlatAppearance.BorderSize = 0;
            bt_Export2DDXF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bt_Export2DDXF.Image = (System.Drawing.Image)resources.GetObject("bt_Export2DDXF.Image");
            bt_Export2DDXF.Location = new System.Drawing.Point(615, 0);
            bt_Export2DDXF.Name = "bt_Export2DDXF";
            bt_Export2DDXF.Size = new System.Drawing.Size(36, 45);
            bt_Export2DDXF.TabIndex = 9;
            bt_Export2DDXF.UseVisualStyleBackColor = true;
            bt_Export2DDXF.Click += new System.EventHandler(bt_Export2DDXF_Click);
            // 
            // bt_ImportInfo
            // 
            bt_ImportInfo.Dock = System.Windows.Forms.DockStyle.Left;
            bt_ImportInfo.FlatAppearance.BorderSize = 0;
            bt_ImportInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bt_ImportInfo.Image = (System.Drawing.Image)resources.GetObject("bt_ImportInfo.Image");
            bt_ImportInfo.Location = new System.Drawing.Point(100, 0);
            bt_ImportInfo.Name = "bt_ImportInfo";
            bt_ImportInfo.Size = new System.Drawing.Size(32, 45);
            bt_ImportInfo.TabIndex = 8;
            bt_ImportInfo.UseVisualStyleBackColor = true;
            bt_ImportInfo.Click += new System.EventHandler(bt_ImportInfo_Click);
            // 
            // bt_ImportImage
            // 
            bt_ImportImage.Dock = System.Windows.Forms.DockStyle.Left;
            bt_ImportImage.FlatAppearance.BorderSize = 0;
            bt_ImportImage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bt_ImportImage.Image = (System.Drawing.Image)resources.GetObject("bt_ImportImage.Image");
            bt_ImportImage.Location = new System.Drawing.Point(68, 0);
            bt_ImportImage.Name = "bt_ImportImage";
            bt_ImportImage.Size = new System.Drawing.Size(32, 45);
            bt_ImportImage.TabIndex = 7;
            bt_ImportImage.UseVisualStyleBackColor = true;
            bt_ImportImage.Click += new System.EventHandler(bt_ImportImage_Click);
            // 
            // bt_Import3DMesh
            // 
            bt_Import3DMesh.Dock = System.Windows.Forms.DockStyle.Left;
            bt_Import3DMesh.FlatAppearance.BorderSize = 0;
            bt_Import3DMesh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bt_Import3DMesh.Image = (System.Drawing.Image)resources.GetObject("bt_Import3DMesh.Image");
            bt_Import3DMesh.Location = new System.Drawing.Point(36, 0);
            bt_Import3DMesh.Name = "bt_Import3DMesh";
            bt_Import3DMesh.Size = new System.Drawing.Size(32, 45);
            bt_Import3DMesh.TabIndex = 6;
            bt_Import3DMesh.UseVisualStyleBackColor = true;
            bt_Import3DMesh.Click += new System.EventHandler(bt_Import3D_Click);
            // 
            // bt_Import2DDXF
            // 
            bt_Import2DDXF.Dock = System.Windows.Forms.DockStyle.Left;
            bt_Import2DDXF.FlatAppearance.BorderSize = 0;
            bt_Import2DDXF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bt_Import2DDXF.Image = (System.Drawing.Image)resources.GetObject("bt_Import2DDXF.Image");
            bt_Import2DDXF.Location = new System.Drawing.Point(0, 0);
            bt_Import2DDXF.Name = "bt_Import2DDXF";
            bt_Import2DDXF.Size = new System.Drawing.Size(36, 45);
            bt_Import2DDXF.TabIndex = 5;
            bt_Import2DDXF.UseVisualStyleBackColor = true;
            bt_Import2DDXF.Click += new System.EventHandler(bt_Import2DDxf_Click);
            // 
            // panel4
            // 
            panel4.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel4.Controls.Add(panel6);
            panel4.Controls.Add(panel5);
            panel4.Controls.Add(drawingInfoPanel);
            panel4.Controls.Add(pictureImage);
            panel4.Controls.Add(panel2DDXF);
            panel4.Location = new System.Drawing.Point(0, 51);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(651, 592);
            panel4.TabIndex = 0;
            // 
            // panel6
            // 
            panel6.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            panel6.Controls.Add(lbSelectedView);
            panel6.Controls.Add(pictureImageView);
            panel6.Controls.Add(pictureBox3);
            panel6.Controls.Add(picture3DMeshView);
            panel6.Controls.Add(pictureClear);
            panel6.Controls.Add(pictureDXFView);
            panel6.Location = new System.Drawing.Point(0, 0);
            panel6.Name = "panel6";
            panel6.Size = new System.Drawing.Size(646, 33);
            panel6.TabIndex = 0;
            // 
            // lbSelectedView
            // 
            lbSelectedView.AutoSize = true;
            lbSelectedView.Location = new System.Drawing.Point(123, 10);
            lbSelectedView.Name = "lbSelectedView";
            lbSelectedView.Size = new System.Drawing.Size(0, 13);
            lbSelectedView.TabIndex = 15;
            // 
            // pictureImageView
            // 
            pictureImageView.BackColor = System.Drawing.Color.Transparent;
            pictureImageView.Image = (System.Drawing.Image)resources.GetObject("pictureImageView.Image");
            pictureImageView.Location = new System.Drawing.Point(63, 4);
            pictureImageView.Name = "pictureImageView";
            pictureImageView.Size = new System.Drawing.Size(24, 24);
            pictureImageView.TabIndex = 12;
            pictureImageView.TabStop = false;
            pictureImageView.Tag = SolraVio.CameraDefaultView.Isometric;
            pictureImageView.Click += new System.EventHandler(pictureImageView_Click);
            // 
            // pictureBox3
            // 
            pictureBox3.BackColor = System.Drawing.Color.Transparent;
            pictureBox3.Image = (System.Drawing.Image)resources.GetObject("pictureBox3.Image");
            pictureBox3.Location = new System.Drawing.Point(93, 4);
            pictureBox3.Name = "pictureBox3";
            pictureBox3.Size = new System.Drawing.Size(24, 24);
            pictureBox3.TabIndex = 13;
            pictureBox3.TabStop = false;
            pictureBox3.Tag = SolraVio.CameraDefaultView.Isometric;
            pictureBox3.Click += new System.EventHandler(pictureDrawingInfoView_Click);
            // 
            // picture3DMeshView
            // 
            picture3DMeshView.BackColor = System.Drawing.Color.Transparent;
            picture3DMeshView.Image = (System.Drawing.Image)resources.GetObject("picture3DMeshView.Image");
            picture3DMeshView.Location = new System.Drawing.Point(33, 4);
            picture3DMeshView.Name = "picture3DMeshView";
            picture3DMeshView.Size = new System.Drawing.Size(24, 24);
            picture3DMeshView.TabIndex = 11;
            picture3DMeshView.TabStop = false;
            picture3DMeshView.Tag = SolraVio.CameraDefaultView.Isometric;
            picture3DMeshView.Click += new System.EventHandler(picture3DMeshView_Click);
            // 
            // pictureClear
            // 
            pictureClear.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            pictureClear.BackColor = System.Drawing.Color.Transparent;
            pictureClear.Image = (System.Drawing.Image)resources.GetObject("pictureClear.Image");
            pictureClear.Location = new System.Drawing.Point(619, 5);
            pictureClear.Name = "pictureClear";
            pictureClear.Size = new System.Drawing.Size(24, 24);
            pictureClear.TabIndex = 14;
            pictureClear.TabStop = false;
            pictureClear.Tag = SolraVio.CameraDefaultView.Isometric;
            pictureClear.Click += new System.EventHandler(pictureClear_Click);
            // 
            // pictureDXFView
            // 
            pictureDXFView.BackColor = System.Drawing.Color.Transparent;
            pictureDXFView.Image = (System.Drawing.Image)resources.GetObject("pictureDXFView.Image");
            pictureDXFView.Location = new System.Drawing.Point(3, 4);
            pictureDXFView.Name = "pictureDXFView";
            pictureDXFView.Size = new System.Drawing.Size(24, 24);
            pictureDXFView.TabIndex = 10;
            pictureDXFView.TabStop = false;
            pictureDXFView.Tag = SolraVio.CameraDefaultView.Isometric;
            pictureDXFView.Click += new System.EventHandler(pictureDXFView_Click);
            // 
            // panel5
            // 
            panel5.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            panel5.Location = new System.Drawing.Point(0, 32);
            panel5.Name = "panel5";
            panel5.Size = new System.Drawing.Size(646, 560);
            panel5.TabIndex = 33;
            panel5.VisibleChanged += new System.EventHandler(panel5_VisibleChanged);
            // 
            // drawingInfoPanel
            // 
            drawingInfoPanel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            drawingInfoPanel.AntiAliasing = Presentation.Winforms.GraphicPanel.AALevel.NoAA;
            drawingInfoPanel.Controls.Add(textBoxDrawingInfoID);
            drawingInfoPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            drawingInfoPanel.GraphicsAPI = Presentation.Winforms.GraphicPanel.GraphicsAPI.OpenGL;
            drawingInfoPanel.Location = new System.Drawing.Point(1, 1);
            drawingInfoPanel.Margin = new System.Windows.Forms.Padding(2);
            drawingInfoPanel.Name = "drawingInfoPanel";
            drawingInfoPanel.Size = new System.Drawing.Size(646, 590);
            drawingInfoPanel.TabIndex = 31;
            drawingInfoPanel.Render += drawingInfoPanel_Render;
            drawingInfoPanel.VisibleChanged += drawingInfoPanel_VisibleChanged;
            // 
            // textBoxDrawingInfoID
            // 
            textBoxDrawingInfoID.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            textBoxDrawingInfoID.BorderStyle = System.Windows.Forms.BorderStyle.None;
            textBoxDrawingInfoID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textBoxDrawingInfoID.Location = new System.Drawing.Point(504, 561);
            textBoxDrawingInfoID.Name = "textBoxDrawingInfoID";
            textBoxDrawingInfoID.Size = new System.Drawing.Size(140, 13);
            textBoxDrawingInfoID.TabIndex = 0;
            textBoxDrawingInfoID.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // pictureImage
            // 
            pictureImage.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            pictureImage.BackColor = System.Drawing.Color.Transparent;
            pictureImage.Location = new System.Drawing.Point(1, 1);
            pictureImage.Name = "pictureImage";
            pictureImage.Size = new System.Drawing.Size(646, 590);
            pictureImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureImage.TabIndex = 11;
            pictureImage.TabStop = false;
            pictureImage.Tag = SolraVio.CameraDefaultView.Isometric;
            pictureImage.VisibleChanged += pictureImage_VisibleChanged;
            // 
            // panel2DDXF
            // 
            panel2DDXF.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            panel2DDXF.Controls.Add(LBL_lCoordinates);
            panel2DDXF.Controls.Add(pictureViewAll);
            panel2DDXF.Controls.Add(pictureViewTopBottom);
            panel2DDXF.Controls.Add(pictureViewRightLeft);
            panel2DDXF.Controls.Add(pictureViewFrontBack);
            panel2DDXF.Location = new System.Drawing.Point(1, 1);
            panel2DDXF.Name = "panel2DDXF";
            panel2DDXF.Size = new System.Drawing.Size(646, 590);
            panel2DDXF.TabIndex = 32;
            panel2DDXF.VisibleChanged += panel2DDXF_VisibleChanged;
            // 
            // LBL_lCoordinates
            // 
            LBL_lCoordinates.AutoSize = true;
            LBL_lCoordinates.BackColor = System.Drawing.Color.Transparent;
            LBL_lCoordinates.Dock = System.Windows.Forms.DockStyle.Bottom;
            LBL_lCoordinates.ForeColor = System.Drawing.SystemColors.WindowText;
            LBL_lCoordinates.Location = new System.Drawing.Point(0, 575);
            LBL_lCoordinates.MinimumSize = new System.Drawing.Size(0, 15);
            LBL_lCoordinates.Name = "LBL_lCoordinates";
            LBL_lCoordinates.Size = new System.Drawing.Size(68, 15);
            LBL_lCoordinates.TabIndex = 15;
            LBL_lCoordinates.Text = "(x=0,0 y=0,0)";
            // 
            // pictureViewAll
            // 
            pictureViewAll.BackColor = System.Drawing.Color.Transparent;
            pictureViewAll.Image = (System.Drawing.Image)resources.GetObject("pictureViewAll.Image");
            pictureViewAll.Location = new System.Drawing.Point(3, 121);
            pictureViewAll.Name = "pictureViewAll";
            pictureViewAll.Size = new System.Drawing.Size(24, 24);
            pictureViewAll.TabIndex = 14;
            pictureViewAll.TabStop = false;
            pictureViewAll.Tag = SolraVio.CameraDefaultView.Isometric;
            pictureViewAll.Click += pictureViewAll_Click;
            // 
            // pictureViewTopBottom
            // 
            pictureViewTopBottom.BackColor = System.Drawing.Color.Transparent;
            pictureViewTopBottom.Image = (System.Drawing.Image)resources.GetObject("pictureViewTopBottom.Image");
            pictureViewTopBottom.Location = new System.Drawing.Point(3, 92);
            pictureViewTopBottom.Name = "pictureViewTopBottom";
            pictureViewTopBottom.Size = new System.Drawing.Size(24, 24);
            pictureViewTopBottom.TabIndex = 13;
            pictureViewTopBottom.TabStop = false;
            pictureViewTopBottom.Tag = SolraVio.CameraDefaultView.Isometric;
            pictureViewTopBottom.Click += pictureViewTopBottom_Click;
            pictureViewTopBottom.MouseClick += pictureViewTopBottom_MouseClick;
            // 
            // pictureViewRightLeft
            // 
            pictureViewRightLeft.BackColor = System.Drawing.Color.Transparent;
            pictureViewRightLeft.Image = (System.Drawing.Image)resources.GetObject("pictureViewRightLeft.Image");
            pictureViewRightLeft.Location = new System.Drawing.Point(3, 63);
            pictureViewRightLeft.Name = "pictureViewRightLeft";
            pictureViewRightLeft.Size = new System.Drawing.Size(24, 24);
            pictureViewRightLeft.TabIndex = 12;
            pictureViewRightLeft.TabStop = false;
            pictureViewRightLeft.Tag = SolraVio.CameraDefaultView.Isometric;
            pictureViewRightLeft.Click += pictureViewRigthLeft_Click;
            pictureViewRightLeft.MouseClick += pictureViewRightLeft_MouseClick;
            // 
            // pictureViewFrontBack
            // 
            pictureViewFrontBack.BackColor = System.Drawing.Color.Transparent;
            pictureViewFrontBack.Image = (System.Drawing.Image)resources.GetObject("pictureViewFrontBack.Image");
        }
    }
}
