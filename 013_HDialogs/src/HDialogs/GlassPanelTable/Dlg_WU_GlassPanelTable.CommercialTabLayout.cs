namespace HDialogs.GlassPanelTable {
    public partial class Dlg_WU_GlassPanelTable : System.Windows.Forms.UserControl {

        #region Component Designer generated code

        private void InitializeComponentPart2() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dlg_WU_GlassPanelTable));
            //
            // lSurchargeDimMin
            //
            this.lSurchargeDimMin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.lSurchargeDimMin.Location = new System.Drawing.Point(185, 139);
            this.lSurchargeDimMin.MinimumSize = new System.Drawing.Size(0, 15);
            this.lSurchargeDimMin.Name = "lSurchargeDimMin";
            this.lSurchargeDimMin.Size = new System.Drawing.Size(168, 15);
            this.lSurchargeDimMin.TabIndex = 22;
            this.lSurchargeDimMin.Text = "__Surcharge min. dims:";
            //
            // ctRestWeight
            //
            this.ctRestWeight.Location = new System.Drawing.Point(614, 79);
            this.ctRestWeight.Margin = new System.Windows.Forms.Padding(2);
            this.ctRestWeight.MinimumSize = new System.Drawing.Size(78, 24);
            this.ctRestWeight.Name = "ctRestWeight";
            this.ctRestWeight.Size = new System.Drawing.Size(78, 25);
            this.ctRestWeight.TabIndex = 21;
            this.ctRestWeight.Visible = false;
            //
            // ctTotalRestPrice
            //
            this.ctTotalRestPrice.Location = new System.Drawing.Point(614, 50);
            this.ctTotalRestPrice.Margin = new System.Windows.Forms.Padding(2);
            this.ctTotalRestPrice.MinimumSize = new System.Drawing.Size(78, 24);
            this.ctTotalRestPrice.Name = "ctTotalRestPrice";
            this.ctTotalRestPrice.Size = new System.Drawing.Size(78, 25);
            this.ctTotalRestPrice.TabIndex = 19;
            this.ctTotalRestPrice.Visible = false;
            //
            // ctTotalRestArea
            //
            this.ctTotalRestArea.Location = new System.Drawing.Point(614, 21);
            this.ctTotalRestArea.Margin = new System.Windows.Forms.Padding(2);
            this.ctTotalRestArea.MinimumSize = new System.Drawing.Size(78, 24);
            this.ctTotalRestArea.Name = "ctTotalRestArea";
            this.ctTotalRestArea.Size = new System.Drawing.Size(78, 25);
            this.ctTotalRestArea.TabIndex = 17;
            this.ctTotalRestArea.Visible = false;
            //
            // lRestWeight
            //
            this.lRestWeight.BackColor = System.Drawing.Color.Transparent;
            this.lRestWeight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.lRestWeight.Location = new System.Drawing.Point(441, 83);
            this.lRestWeight.MinimumSize = new System.Drawing.Size(0, 15);
            this.lRestWeight.Name = "lRestWeight";
            this.lRestWeight.Size = new System.Drawing.Size(168, 15);
            this.lRestWeight.TabIndex = 20;
            this.lRestWeight.Text = "__Rest weight";
            this.lRestWeight.Visible = false;
            //
            // lTotalRestPrice
            //
            this.lTotalRestPrice.BackColor = System.Drawing.Color.Transparent;
            this.lTotalRestPrice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.lTotalRestPrice.Location = new System.Drawing.Point(441, 55);
            this.lTotalRestPrice.MinimumSize = new System.Drawing.Size(0, 15);
            this.lTotalRestPrice.Name = "lTotalRestPrice";
            this.lTotalRestPrice.Size = new System.Drawing.Size(168, 15);
            this.lTotalRestPrice.TabIndex = 18;
            this.lTotalRestPrice.Text = "__Total rest price";
            this.lTotalRestPrice.Visible = false;
            //
            // lTotalRestArea
            //
            this.lTotalRestArea.BackColor = System.Drawing.Color.Transparent;
            this.lTotalRestArea.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.lTotalRestArea.Location = new System.Drawing.Point(441, 26);
            this.lTotalRestArea.MinimumSize = new System.Drawing.Size(0, 15);
            this.lTotalRestArea.Name = "lTotalRestArea";
            this.lTotalRestArea.Size = new System.Drawing.Size(168, 15);
            this.lTotalRestArea.TabIndex = 16;
            this.lTotalRestArea.Text = "__Total rest area";
            this.lTotalRestArea.Visible = false;
            //
            // ctSurchGeorgianBar
            //
            this.ctSurchGeorgianBar.Location = new System.Drawing.Point(358, 106);
            this.ctSurchGeorgianBar.Margin = new System.Windows.Forms.Padding(2);
            this.ctSurchGeorgianBar.MinimumSize = new System.Drawing.Size(78, 24);
            this.ctSurchGeorgianBar.Name = "ctSurchGeorgianBar";
            this.ctSurchGeorgianBar.Size = new System.Drawing.Size(78, 25);
            this.ctSurchGeorgianBar.TabIndex = 15;
            //
            // lSurchGeorgianBar
            //
            this.lSurchGeorgianBar.BackColor = System.Drawing.Color.Transparent;
            this.lSurchGeorgianBar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.lSurchGeorgianBar.Location = new System.Drawing.Point(185, 111);
            this.lSurchGeorgianBar.MinimumSize = new System.Drawing.Size(0, 15);
            this.lSurchGeorgianBar.Name = "lSurchGeorgianBar";
            this.lSurchGeorgianBar.Size = new System.Drawing.Size(168, 15);
            this.lSurchGeorgianBar.TabIndex = 14;
            this.lSurchGeorgianBar.Text = "__Surcharge Georgian bar:";
            this.lSurchGeorgianBar.Click += new System.EventHandler(this.lSurchGeorgianBar_Click);
            //
            // ctWeight
            //
            this.ctWeight.Location = new System.Drawing.Point(102, 106);
            this.ctWeight.Margin = new System.Windows.Forms.Padding(2);
            this.ctWeight.MinimumSize = new System.Drawing.Size(78, 24);
            this.ctWeight.Name = "ctWeight";
            this.ctWeight.Size = new System.Drawing.Size(78, 25);
            this.ctWeight.TabIndex = 13;
            //
            // ctPerimeter
            //
            this.ctPerimeter.Location = new System.Drawing.Point(102, 78);
            this.ctPerimeter.Margin = new System.Windows.Forms.Padding(2);
            this.ctPerimeter.MinimumSize = new System.Drawing.Size(78, 24);
            this.ctPerimeter.Name = "ctPerimeter";
            this.ctPerimeter.Size = new System.Drawing.Size(78, 25);
            this.ctPerimeter.TabIndex = 9;
            //
            // lCost
            //
            this.lCost.BackColor = System.Drawing.Color.Transparent;
            this.lCost.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.lCost.Location = new System.Drawing.Point(8, 27);
            this.lCost.MinimumSize = new System.Drawing.Size(0, 15);
            this.lCost.Name = "lCost";
            this.lCost.Size = new System.Drawing.Size(89, 15);
            this.lCost.TabIndex = 0;
            this.lCost.Text = "__Cost:";
            //
            // ctSurface
            //
            this.ctSurface.Location = new System.Drawing.Point(102, 50);
            this.ctSurface.Margin = new System.Windows.Forms.Padding(2);
            this.ctSurface.MinimumSize = new System.Drawing.Size(78, 24);
            this.ctSurface.Name = "ctSurface";
            this.ctSurface.Size = new System.Drawing.Size(78, 25);
            this.ctSurface.TabIndex = 5;
            //
            // ctSurchHWRatio
            //
            this.ctSurchHWRatio.Location = new System.Drawing.Point(358, 78);
            this.ctSurchHWRatio.Margin = new System.Windows.Forms.Padding(2);
            this.ctSurchHWRatio.MinimumSize = new System.Drawing.Size(78, 24);
            this.ctSurchHWRatio.Name = "ctSurchHWRatio";
            this.ctSurchHWRatio.Size = new System.Drawing.Size(78, 25);
            this.ctSurchHWRatio.TabIndex = 11;
            //
            // lPerimeter
            //
            this.lPerimeter.BackColor = System.Drawing.Color.Transparent;
            this.lPerimeter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.lPerimeter.Location = new System.Drawing.Point(8, 83);
            this.lPerimeter.MinimumSize = new System.Drawing.Size(0, 15);
            this.lPerimeter.Name = "lPerimeter";
            this.lPerimeter.Size = new System.Drawing.Size(89, 15);
            this.lPerimeter.TabIndex = 8;
            this.lPerimeter.Text = "__Perimeter:";
            //
            // ctSurchSurface
            //
            this.ctSurchSurface.Location = new System.Drawing.Point(358, 50);
            this.ctSurchSurface.Margin = new System.Windows.Forms.Padding(2);
            this.ctSurchSurface.MinimumSize = new System.Drawing.Size(78, 24);
            this.ctSurchSurface.Name = "ctSurchSurface";
            this.ctSurchSurface.Size = new System.Drawing.Size(78, 25);
            this.ctSurchSurface.TabIndex = 7;
            //
            // lSurface
            //
            this.lSurface.BackColor = System.Drawing.Color.Transparent;
            this.lSurface.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.lSurface.Location = new System.Drawing.Point(8, 55);
            this.lSurface.MinimumSize = new System.Drawing.Size(0, 15);
            this.lSurface.Name = "lSurface";
            this.lSurface.Size = new System.Drawing.Size(89, 15);
            this.lSurface.TabIndex = 4;
            this.lSurface.Text = "__Surface:";
            //
            // ctSurchShapedGlass
            //
            this.ctSurchShapedGlass.Location = new System.Drawing.Point(358, 22);
            this.ctSurchShapedGlass.Margin = new System.Windows.Forms.Padding(2);
            this.ctSurchShapedGlass.MinimumSize = new System.Drawing.Size(78, 24);
            this.ctSurchShapedGlass.Name = "ctSurchShapedGlass";
            this.ctSurchShapedGlass.Size = new System.Drawing.Size(78, 25);
            this.ctSurchShapedGlass.TabIndex = 3;
            //
            // lWeight
            //
            this.lWeight.BackColor = System.Drawing.Color.Transparent;
            this.lWeight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.lWeight.Location = new System.Drawing.Point(7, 111);
            this.lWeight.MinimumSize = new System.Drawing.Size(0, 15);
            this.lWeight.Name = "lWeight";
            this.lWeight.Size = new System.Drawing.Size(89, 15);
            this.lWeight.TabIndex = 12;
            this.lWeight.Text = "__Weight:";
            //
            // lSurchOnSurface
            //
            this.lSurchOnSurface.BackColor = System.Drawing.Color.Transparent;
            this.lSurchOnSurface.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.lSurchOnSurface.Location = new System.Drawing.Point(185, 55);
            this.lSurchOnSurface.MinimumSize = new System.Drawing.Size(0, 15);
            this.lSurchOnSurface.Name = "lSurchOnSurface";
            this.lSurchOnSurface.Size = new System.Drawing.Size(168, 15);
            this.lSurchOnSurface.TabIndex = 6;
            this.lSurchOnSurface.Text = "__Surcharge on surface:";
            //
            // ctCost
            //
            this.ctCost.Location = new System.Drawing.Point(102, 22);
            this.ctCost.Margin = new System.Windows.Forms.Padding(2);
            this.ctCost.MinimumSize = new System.Drawing.Size(78, 24);
            this.ctCost.Name = "ctCost";
            this.ctCost.Size = new System.Drawing.Size(78, 25);
            this.ctCost.TabIndex = 1;
            //
            // lSurchIrregShapedGlass
            //
            this.lSurchIrregShapedGlass.BackColor = System.Drawing.Color.Transparent;
            this.lSurchIrregShapedGlass.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.lSurchIrregShapedGlass.Location = new System.Drawing.Point(185, 27);
            this.lSurchIrregShapedGlass.MinimumSize = new System.Drawing.Size(0, 15);
            this.lSurchIrregShapedGlass.Name = "lSurchIrregShapedGlass";
            this.lSurchIrregShapedGlass.Size = new System.Drawing.Size(168, 15);
            this.lSurchIrregShapedGlass.TabIndex = 2;
            this.lSurchIrregShapedGlass.Text = "__Surch. irreg. shaped glass:";
            //
            // lSurchHWRatio
            //
            this.lSurchHWRatio.BackColor = System.Drawing.Color.Transparent;
            this.lSurchHWRatio.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.lSurchHWRatio.Location = new System.Drawing.Point(185, 83);
            this.lSurchHWRatio.MinimumSize = new System.Drawing.Size(0, 15);
            this.lSurchHWRatio.Name = "lSurchHWRatio";
            this.lSurchHWRatio.Size = new System.Drawing.Size(168, 15);
            this.lSurchHWRatio.TabIndex = 10;
            this.lSurchHWRatio.Text = "__Surcharge height-width ratio:";
            //
            // gbSupplier
            //
            this.gbSupplier.Controls.Add(this.panel1);
            this.gbSupplier.Controls.Add(this.bAlvetec);
            this.gbSupplier.Controls.Add(this.dbSupplierPicker);
            this.gbSupplier.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbSupplier.Location = new System.Drawing.Point(10, 0);
            this.gbSupplier.Name = "gbSupplier";
            this.gbSupplier.Padding = new System.Windows.Forms.Padding(5);
            this.gbSupplier.Size = new System.Drawing.Size(433, 71);
            this.gbSupplier.TabIndex = 0;
            this.gbSupplier.TabStop = false;
            this.gbSupplier.Text = "__Supplier";
            //
            // panel1
            //
            this.panel1.Controls.Add(this.tbOrderNumber);
            this.panel1.Controls.Add(this.IOrderNumber);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(5, 51);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.panel1.Size = new System.Drawing.Size(423, 23);
            this.panel1.TabIndex = 28;
            //
            // tbOrderNumber
            //
            this.tbOrderNumber.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(252)))), ((int)(((byte)(248)))));
            this.tbOrderNumber.Border.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(252)))), ((int)(((byte)(248)))));
            this.tbOrderNumber.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.tbOrderNumber.Border.Class = "TextBoxBorder";
            this.tbOrderNumber.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbOrderNumber.DisabledBackColor = System.Drawing.Color.White;
            this.tbOrderNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbOrderNumber.Enabled = true;
            this.tbOrderNumber.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.tbOrderNumber.Location = new System.Drawing.Point(116, 0);
            this.tbOrderNumber.Margin = new System.Windows.Forms.Padding(2);
            this.tbOrderNumber.MinimumSize = new System.Drawing.Size(0, 20);
            this.tbOrderNumber.Name = "tbOrderNumber";
            this.tbOrderNumber.PreventEnterBeep = true;
            this.tbOrderNumber.Size = new System.Drawing.Size(304, 26);
            this.tbOrderNumber.TabIndex = 1;
            this.tbOrderNumber.WordWrap = false;
            //
            // IOrderNumber
            //
            this.IOrderNumber.BackColor = System.Drawing.Color.Transparent;
            this.IOrderNumber.Dock = System.Windows.Forms.DockStyle.Left;
            this.IOrderNumber.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.IOrderNumber.Location = new System.Drawing.Point(0, 0);
            this.IOrderNumber.MinimumSize = new System.Drawing.Size(0, 15);
            this.IOrderNumber.Name = "IOrderNumber";
            this.IOrderNumber.Size = new System.Drawing.Size(116, 23);
            this.IOrderNumber.TabIndex = 0;
            this.IOrderNumber.Text = "_Order Number:";
            this.IOrderNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // bAlvetec
            //
            this.bAlvetec.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bAlvetec.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.bAlvetec.BackColor = System.Drawing.Color.Transparent;
            this.bAlvetec.Image = ((System.Drawing.Image)(resources.GetObject("bAlvetec.Image")));
            this.bAlvetec.Location = new System.Drawing.Point(405, 19);
            this.bAlvetec.MinimumSize = new System.Drawing.Size(0, 20);
            this.bAlvetec.Name = "bAlvetec";
            this.bAlvetec.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.bAlvetec.Size = new System.Drawing.Size(20, 20);
            this.bAlvetec.TabIndex = 1;
            this.bAlvetec.Text = " ";
            this.bAlvetec.UseVisualStyleBackColor = false;
            this.bAlvetec.Click += new System.EventHandler(this.bAlvetec_Click);
            //
            // dbSupplierPicker
            //
            this.dbSupplierPicker.BackColor = System.Drawing.Color.Transparent;
            this.dbSupplierPicker.Dock = System.Windows.Forms.DockStyle.Top;
            this.dbSupplierPicker.Location = new System.Drawing.Point(5, 24);
            this.dbSupplierPicker.Margin = new System.Windows.Forms.Padding(0);
            this.dbSupplierPicker.Name = "dbSupplierPicker";
            this.dbSupplierPicker.Size = new System.Drawing.Size(423, 27);
            this.dbSupplierPicker.TabIndex = 0;
            //
            // pCommercialLeft
            //
            this.pCommercialLeft.AutoScroll = true;
            this.pCommercialLeft.Controls.Add(this.gbSurcharges);
            this.pCommercialLeft.Controls.Add(this.gbIrregularShapedGlass);
            this.pCommercialLeft.Controls.Add(this.gbAdditionalPrices);
            this.pCommercialLeft.Controls.Add(this.pCommercialData);
            this.pCommercialLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pCommercialLeft.Location = new System.Drawing.Point(3, 3);
            this.pCommercialLeft.Name = "pCommercialLeft";
            this.pCommercialLeft.Size = new System.Drawing.Size(363, 652);
            this.pCommercialLeft.TabIndex = 54;
            //
            // gbSurcharges
            //
            this.gbSurcharges.Controls.Add(this.tbSurcharges);
            this.gbSurcharges.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbSurcharges.Location = new System.Drawing.Point(0, 424);
            this.gbSurcharges.Name = "gbSurcharges";
            this.gbSurcharges.Size = new System.Drawing.Size(363, 180);
            this.gbSurcharges.TabIndex = 3;
            this.gbSurcharges.TabStop = false;
            this.gbSurcharges.Text = "__Surcharges";
            //
            // tbSurcharges
            //
            this.tbSurcharges.Controls.Add(this.tpSurface);
            this.tbSurcharges.Controls.Add(this.tpHeightWidthRatio);
            this.tbSurcharges.Controls.Add(this.tpDimMin);
            this.tbSurcharges.Controls.Add(this.tpDimMax);
            this.tbSurcharges.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbSurcharges.Location = new System.Drawing.Point(3, 22);
            this.tbSurcharges.Name = "tbSurcharges";
            this.tbSurcharges.SelectedIndex = 0;
            this.tbSurcharges.Size = new System.Drawing.Size(357, 155);
            this.tbSurcharges.TabIndex = 0;
            //
            // tpSurface
            //
            this.tpSurface.Controls.Add(this.slSurfaceSurcharge);
            this.tpSurface.Location = new System.Drawing.Point(4, 29);
            this.tpSurface.Name = "tpSurface";
            this.tpSurface.Padding = new System.Windows.Forms.Padding(3);
            this.tpSurface.Size = new System.Drawing.Size(349, 122);
            this.tpSurface.TabIndex = 0;
            this.tpSurface.Text = "__Surface";
            this.tpSurface.UseVisualStyleBackColor = true;
            //
            // slSurfaceSurcharge
            //
            this.slSurfaceSurcharge.AutoScroll = true;
            this.slSurfaceSurcharge.BackColor = System.Drawing.Color.Transparent;
            this.slSurfaceSurcharge.Dock = System.Windows.Forms.DockStyle.Fill;
            this.slSurfaceSurcharge.Location = new System.Drawing.Point(3, 3);
            this.slSurfaceSurcharge.Margin = new System.Windows.Forms.Padding(4);
            this.slSurfaceSurcharge.MinimumSize = new System.Drawing.Size(0, 120);
            this.slSurfaceSurcharge.Name = "slSurfaceSurcharge";
            this.slSurfaceSurcharge.Padding = new System.Windows.Forms.Padding(5);
            this.slSurfaceSurcharge.Size = new System.Drawing.Size(343, 120);
            this.slSurfaceSurcharge.TabIndex = 0;
            //
            // tpHeightWidthRatio
            //
            this.tpHeightWidthRatio.Controls.Add(this.slWHSurcharges);
            this.tpHeightWidthRatio.Location = new System.Drawing.Point(4, 29);
            this.tpHeightWidthRatio.Name = "tpHeightWidthRatio";
            this.tpHeightWidthRatio.Padding = new System.Windows.Forms.Padding(3);
            this.tpHeightWidthRatio.Size = new System.Drawing.Size(349, 122);
            this.tpHeightWidthRatio.TabIndex = 1;
            this.tpHeightWidthRatio.Text = "__Height-width ratio";
            this.tpHeightWidthRatio.UseVisualStyleBackColor = true;
            //
            // slWHSurcharges
            //
            this.slWHSurcharges.BackColor = System.Drawing.Color.Transparent;
            this.slWHSurcharges.Dock = System.Windows.Forms.DockStyle.Fill;
            this.slWHSurcharges.Location = new System.Drawing.Point(3, 3);
            this.slWHSurcharges.Margin = new System.Windows.Forms.Padding(4);
            this.slWHSurcharges.MinimumSize = new System.Drawing.Size(0, 120);
            this.slWHSurcharges.Name = "slWHSurcharges";
            this.slWHSurcharges.Padding = new System.Windows.Forms.Padding(5);
            this.slWHSurcharges.Size = new System.Drawing.Size(343, 120);
            this.slWHSurcharges.TabIndex = 1;
            //
            // tpDimMin
            //
            this.tpDimMin.Controls.Add(this.slDimMin);
            this.tpDimMin.Location = new System.Drawing.Point(4, 29);
            this.tpDimMin.Name = "tpDimMin";
            this.tpDimMin.Padding = new System.Windows.Forms.Padding(3);
            this.tpDimMin.Size = new System.Drawing.Size(349, 122);
            this.tpDimMin.TabIndex = 2;
            this.tpDimMin.Text = "__Min. dims";
            this.tpDimMin.UseVisualStyleBackColor = true;
            //
            // slDimMin
            //
            this.slDimMin.BackColor = System.Drawing.Color.Transparent;
            this.slDimMin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.slDimMin.Location = new System.Drawing.Point(3, 3);
            this.slDimMin.Margin = new System.Windows.Forms.Padding(4);
            this.slDimMin.MinimumSize = new System.Drawing.Size(0, 120);
            this.slDimMin.Name = "slDimMin";
            this.slDimMin.Padding = new System.Windows.Forms.Padding(5);
            this.slDimMin.Size = new System.Drawing.Size(343, 120);
            this.slDimMin.TabIndex = 0;
            //
            // tpDimMax
            //
            this.tpDimMax.Controls.Add(this.slDimMax);
            this.tpDimMax.Location = new System.Drawing.Point(4, 29);
            this.tpDimMax.Name = "tpDimMax";
            this.tpDimMax.Padding = new System.Windows.Forms.Padding(3);
            this.tpDimMax.Size = new System.Drawing.Size(349, 122);
            this.tpDimMax.TabIndex = 3;
            this.tpDimMax.Text = "__Max. dims";
            this.tpDimMax.UseVisualStyleBackColor = true;
            //
            // slDimMax
            //
            this.slDimMax.BackColor = System.Drawing.Color.Transparent;
            this.slDimMax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.slDimMax.Location = new System.Drawing.Point(3, 3);
            this.slDimMax.Margin = new System.Windows.Forms.Padding(4);
            this.slDimMax.MinimumSize = new System.Drawing.Size(0, 120);
            this.slDimMax.Name = "slDimMax";
            this.slDimMax.Padding = new System.Windows.Forms.Padding(5);
            this.slDimMax.Size = new System.Drawing.Size(343, 120);
            this.slDimMax.TabIndex = 0;
            //
            // gbIrregularShapedGlass
            //
            this.gbIrregularShapedGlass.Controls.Add(this.dbIrrShapePicker);
            this.gbIrregularShapedGlass.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbIrregularShapedGlass.Location = new System.Drawing.Point(0, 374);
            this.gbIrregularShapedGlass.Name = "gbIrregularShapedGlass";
            this.gbIrregularShapedGlass.Padding = new System.Windows.Forms.Padding(5);
            this.gbIrregularShapedGlass.Size = new System.Drawing.Size(363, 50);
            this.gbIrregularShapedGlass.TabIndex = 2;
            this.gbIrregularShapedGlass.TabStop = false;
            this.gbIrregularShapedGlass.Text = "__Irregular shaped glass table";
            this.gbIrregularShapedGlass.Enter += new System.EventHandler(this.gbIrregularShapedGlass_Enter);
            //
            // dbIrrShapePicker
            //
            this.dbIrrShapePicker.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dbIrrShapePicker.BackColor = System.Drawing.Color.Transparent;
            this.dbIrrShapePicker.Location = new System.Drawing.Point(5, 18);
            this.dbIrrShapePicker.Margin = new System.Windows.Forms.Padding(4);
            this.dbIrrShapePicker.Name = "dbIrrShapePicker";
            this.dbIrrShapePicker.ShowEditButton = false;
            this.dbIrrShapePicker.Size = new System.Drawing.Size(349, 27);
            this.dbIrrShapePicker.TabIndex = 0;
            //
            // gbAdditionalPrices
            //
            this.gbAdditionalPrices.Controls.Add(this.priceSymbol10);
            this.gbAdditionalPrices.Controls.Add(this.dtbAdditionalPricePerCutLength);
            this.gbAdditionalPrices.Controls.Add(this.lAdditionalPricePerCutLength);
            this.gbAdditionalPrices.Controls.Add(this.priceSymbol9);
            this.gbAdditionalPrices.Controls.Add(this.dtbAdditionalPricePerCut);
            this.gbAdditionalPrices.Controls.Add(this.lAdditionalPricePerCut);
            this.gbAdditionalPrices.Controls.Add(this.priceSymbol5);
            this.gbAdditionalPrices.Controls.Add(this.lAdditionalPricePiece);
            this.gbAdditionalPrices.Controls.Add(this.dtbAdditionalPricePerPiece);
            this.gbAdditionalPrices.Controls.Add(this.priceSymbol4);
            this.gbAdditionalPrices.Controls.Add(this.dtbAdditionalPricePerM);
            this.gbAdditionalPrices.Controls.Add(this.dtbAdditionalPricePerWeight);
            this.gbAdditionalPrices.Controls.Add(this.priceSymbol3);
            this.gbAdditionalPrices.Controls.Add(this.dtbAdditionalPricePerSquare);
            this.gbAdditionalPrices.Controls.Add(this.lAdditionalPriceM2);
            this.gbAdditionalPrices.Controls.Add(this.lAdditionalPriceM);
            this.gbAdditionalPrices.Controls.Add(this.lAdditionalPriceKg);
            this.gbAdditionalPrices.Controls.Add(this.priceSymbol2);
            this.gbAdditionalPrices.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbAdditionalPrices.Location = new System.Drawing.Point(0, 199);
            this.gbAdditionalPrices.Name = "gbAdditionalPrices";
            this.gbAdditionalPrices.Padding = new System.Windows.Forms.Padding(5);
            this.gbAdditionalPrices.Size = new System.Drawing.Size(363, 175);
            this.gbAdditionalPrices.TabIndex = 1;
            this.gbAdditionalPrices.TabStop = false;
            this.gbAdditionalPrices.Text = "__Additional prices";
            //
            // priceSymbol10
            //
            this.priceSymbol10.BackColor = System.Drawing.Color.Transparent;
            this.priceSymbol10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.priceSymbol10.Location = new System.Drawing.Point(309, 146);
            this.priceSymbol10.MinimumSize = new System.Drawing.Size(0, 15);
            this.priceSymbol10.Name = "priceSymbol10";
            this.priceSymbol10.Size = new System.Drawing.Size(44, 19);
            this.priceSymbol10.TabIndex = 17;
            this.priceSymbol10.Text = "$";
            //
            // dtbAdditionalPricePerCutLength
            //
            this.dtbAdditionalPricePerCutLength.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(252)))), ((int)(((byte)(248)))));
            this.dtbAdditionalPricePerCutLength.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtbAdditionalPricePerCutLength.DisabledBackColor = System.Drawing.Color.White;
            this.dtbAdditionalPricePerCutLength.Enabled = true;
            this.dtbAdditionalPricePerCutLength.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.dtbAdditionalPricePerCutLength.Location = new System.Drawing.Point(233, 146);
            this.dtbAdditionalPricePerCutLength.MinimumSize = new System.Drawing.Size(0, 20);
            this.dtbAdditionalPricePerCutLength.Name = "dtbAdditionalPricePerCutLength";
            this.dtbAdditionalPricePerCutLength.Size = new System.Drawing.Size(70, 20);
            this.dtbAdditionalPricePerCutLength.TabIndex = 16;
            this.dtbAdditionalPricePerCutLength.Text = "0.00";
            this.dtbAdditionalPricePerCutLength.Value = 0;
            this.dtbAdditionalPricePerCutLength.WordWrap = false;
            //
            // lAdditionalPricePerCutLength
            //
            this.lAdditionalPricePerCutLength.BackColor = System.Drawing.Color.Transparent;
            this.lAdditionalPricePerCutLength.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.lAdditionalPricePerCutLength.Location = new System.Drawing.Point(8, 148);
            this.lAdditionalPricePerCutLength.MinimumSize = new System.Drawing.Size(0, 15);
            this.lAdditionalPricePerCutLength.Name = "lAdditionalPricePerCutLength";
            this.lAdditionalPricePerCutLength.Size = new System.Drawing.Size(219, 15);
            this.lAdditionalPricePerCutLength.TabIndex = 15;
            this.lAdditionalPricePerCutLength.Text = "__Additional price per cut length m:";
            //
            // priceSymbol9
            //
            this.priceSymbol9.BackColor = System.Drawing.Color.Transparent;
            this.priceSymbol9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.priceSymbol9.Location = new System.Drawing.Point(309, 124);
            this.priceSymbol9.MinimumSize = new System.Drawing.Size(0, 15);
            this.priceSymbol9.Name = "priceSymbol9";
            this.priceSymbol9.Size = new System.Drawing.Size(44, 19);
            this.priceSymbol9.TabIndex = 14;
            this.priceSymbol9.Text = "$";
            //
            // dtbAdditionalPricePerCut
            //
            this.dtbAdditionalPricePerCut.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(252)))), ((int)(((byte)(248)))));
            this.dtbAdditionalPricePerCut.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtbAdditionalPricePerCut.DisabledBackColor = System.Drawing.Color.White;
            this.dtbAdditionalPricePerCut.Enabled = true;
            this.dtbAdditionalPricePerCut.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.dtbAdditionalPricePerCut.Location = new System.Drawing.Point(233, 120);
            this.dtbAdditionalPricePerCut.MinimumSize = new System.Drawing.Size(0, 20);
            this.dtbAdditionalPricePerCut.Name = "dtbAdditionalPricePerCut";
            this.dtbAdditionalPricePerCut.Size = new System.Drawing.Size(70, 20);
            this.dtbAdditionalPricePerCut.TabIndex = 13;
            this.dtbAdditionalPricePerCut.Text = "0.00";
            this.dtbAdditionalPricePerCut.Value = 0;
            this.dtbAdditionalPricePerCut.WordWrap = false;
            //
            // lAdditionalPricePerCut
            //
            this.lAdditionalPricePerCut.BackColor = System.Drawing.Color.Transparent;
            this.lAdditionalPricePerCut.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.lAdditionalPricePerCut.Location = new System.Drawing.Point(8, 122);
            this.lAdditionalPricePerCut.MinimumSize = new System.Drawing.Size(0, 15);
            this.lAdditionalPricePerCut.Name = "lAdditionalPricePerCut";
            this.lAdditionalPricePerCut.Size = new System.Drawing.Size(219, 15);
            this.lAdditionalPricePerCut.TabIndex = 12;
            this.lAdditionalPricePerCut.Text = "__Additional price per cut:";
            //
            // priceSymbol5
            //
            this.priceSymbol5.BackColor = System.Drawing.Color.Transparent;
            this.priceSymbol5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.priceSymbol5.Location = new System.Drawing.Point(309, 98);
            this.priceSymbol5.MinimumSize = new System.Drawing.Size(0, 15);
            this.priceSymbol5.Name = "priceSymbol5";
            this.priceSymbol5.Size = new System.Drawing.Size(44, 20);
            this.priceSymbol5.TabIndex = 11;
            this.priceSymbol5.Text = "$";
            //
            // lAdditionalPricePiece
            //
            this.lAdditionalPricePiece.BackColor = System.Drawing.Color.Transparent;
            this.lAdditionalPricePiece.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.lAdditionalPricePiece.Location = new System.Drawing.Point(8, 18);
            this.lAdditionalPricePiece.MinimumSize = new System.Drawing.Size(0, 15);
            this.lAdditionalPricePiece.Name = "lAdditionalPricePiece";
            this.lAdditionalPricePiece.Size = new System.Drawing.Size(219, 15);
            this.lAdditionalPricePiece.TabIndex = 0;
            this.lAdditionalPricePiece.Text = "__Additional price/piece:";
            //
            // dtbAdditionalPricePerPiece
            //
            this.dtbAdditionalPricePerPiece.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(252)))), ((int)(((byte)(248)))));
            this.dtbAdditionalPricePerPiece.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtbAdditionalPricePerPiece.DisabledBackColor = System.Drawing.Color.White;
            this.dtbAdditionalPricePerPiece.Enabled = true;
            this.dtbAdditionalPricePerPiece.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.dtbAdditionalPricePerPiece.Location = new System.Drawing.Point(233, 16);
            this.dtbAdditionalPricePerPiece.MinimumSize = new System.Drawing.Size(0, 20);
            this.dtbAdditionalPricePerPiece.Name = "dtbAdditionalPricePerPiece";
            this.dtbAdditionalPricePerPiece.Size = new System.Drawing.Size(70, 20);
            this.dtbAdditionalPricePerPiece.TabIndex = 1;
            this.dtbAdditionalPricePerPiece.Text = "0.00";
            this.dtbAdditionalPricePerPiece.Value = 0;
            this.dtbAdditionalPricePerPiece.WordWrap = false;
            //
            // priceSymbol4
            //
            this.priceSymbol4.BackColor = System.Drawing.Color.Transparent;
            this.priceSymbol4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.priceSymbol4.Location = new System.Drawing.Point(309, 71);
            this.priceSymbol4.MinimumSize = new System.Drawing.Size(0, 15);
            this.priceSymbol4.Name = "priceSymbol4";
            this.priceSymbol4.Size = new System.Drawing.Size(44, 19);
            this.priceSymbol4.TabIndex = 8;
            this.priceSymbol4.Text = "$";
            //
            // dtbAdditionalPricePerM
            //
            this.dtbAdditionalPricePerM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(252)))), ((int)(((byte)(248)))));
            this.dtbAdditionalPricePerM.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtbAdditionalPricePerM.DisabledBackColor = System.Drawing.Color.White;
            this.dtbAdditionalPricePerM.Enabled = true;
            this.dtbAdditionalPricePerM.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.dtbAdditionalPricePerM.Location = new System.Drawing.Point(233, 94);
            this.dtbAdditionalPricePerM.MinimumSize = new System.Drawing.Size(0, 20);
            this.dtbAdditionalPricePerM.Name = "dtbAdditionalPricePerM";
            this.dtbAdditionalPricePerM.Size = new System.Drawing.Size(70, 20);
            this.dtbAdditionalPricePerM.TabIndex = 10;
            this.dtbAdditionalPricePerM.Text = "0.00";
            this.dtbAdditionalPricePerM.Value = 0;
            this.dtbAdditionalPricePerM.WordWrap = false;
            //
            // dtbAdditionalPricePerWeight
            //
            this.dtbAdditionalPricePerWeight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(252)))), ((int)(((byte)(248)))));
            this.dtbAdditionalPricePerWeight.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtbAdditionalPricePerWeight.DisabledBackColor = System.Drawing.Color.White;
            this.dtbAdditionalPricePerWeight.Enabled = true;
            this.dtbAdditionalPricePerWeight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.dtbAdditionalPricePerWeight.Location = new System.Drawing.Point(233, 68);
            this.dtbAdditionalPricePerWeight.MinimumSize = new System.Drawing.Size(0, 20);
            this.dtbAdditionalPricePerWeight.Name = "dtbAdditionalPricePerWeight";
            this.dtbAdditionalPricePerWeight.Size = new System.Drawing.Size(70, 20);
            this.dtbAdditionalPricePerWeight.TabIndex = 7;
            this.dtbAdditionalPricePerWeight.Text = "0.00";
            this.dtbAdditionalPricePerWeight.Value = 0;
            this.dtbAdditionalPricePerWeight.WordWrap = false;
            //
            // priceSymbol3
            //
            this.priceSymbol3.BackColor = System.Drawing.Color.Transparent;
            this.priceSymbol3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.priceSymbol3.Location = new System.Drawing.Point(310, 44);
            this.priceSymbol3.MinimumSize = new System.Drawing.Size(0, 15);
            this.priceSymbol3.Name = "priceSymbol3";
            this.priceSymbol3.Size = new System.Drawing.Size(43, 18);
            this.priceSymbol3.TabIndex = 5;
            this.priceSymbol3.Text = "$";
            //
            // dtbAdditionalPricePerSquare
            //
            this.dtbAdditionalPricePerSquare.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(252)))), ((int)(((byte)(248)))));
            this.dtbAdditionalPricePerSquare.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtbAdditionalPricePerSquare.DisabledBackColor = System.Drawing.Color.White;
            this.dtbAdditionalPricePerSquare.Enabled = true;
            this.dtbAdditionalPricePerSquare.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.dtbAdditionalPricePerSquare.Location = new System.Drawing.Point(233, 42);
            this.dtbAdditionalPricePerSquare.MinimumSize = new System.Drawing.Size(0, 20);
            this.dtbAdditionalPricePerSquare.Name = "dtbAdditionalPricePerSquare";
            this.dtbAdditionalPricePerSquare.Size = new System.Drawing.Size(70, 20);
            this.dtbAdditionalPricePerSquare.TabIndex = 4;
            this.dtbAdditionalPricePerSquare.Text = "0.00";
            this.dtbAdditionalPricePerSquare.Value = 0;
            this.dtbAdditionalPricePerSquare.WordWrap = false;
            //
            // lAdditionalPriceM2
            //
            this.lAdditionalPriceM2.BackColor = System.Drawing.Color.Transparent;
            this.lAdditionalPriceM2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.lAdditionalPriceM2.Location = new System.Drawing.Point(8, 44);
            this.lAdditionalPriceM2.MinimumSize = new System.Drawing.Size(0, 15);
            this.lAdditionalPriceM2.Name = "lAdditionalPriceM2";
            this.lAdditionalPriceM2.Size = new System.Drawing.Size(219, 15);
            this.lAdditionalPriceM2.TabIndex = 3;
            this.lAdditionalPriceM2.Text = "__Additional price/m²:";
            //
            // lAdditionalPriceM
            //
            this.lAdditionalPriceM.BackColor = System.Drawing.Color.Transparent;
            this.lAdditionalPriceM.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.lAdditionalPriceM.Location = new System.Drawing.Point(8, 96);
            this.lAdditionalPriceM.MinimumSize = new System.Drawing.Size(0, 15);
            this.lAdditionalPriceM.Name = "lAdditionalPriceM";
            this.lAdditionalPriceM.Size = new System.Drawing.Size(219, 15);
            this.lAdditionalPriceM.TabIndex = 9;
            this.lAdditionalPriceM.Text = "__Additional price/m:";
            //
            // lAdditionalPriceKg
            //
            this.lAdditionalPriceKg.BackColor = System.Drawing.Color.Transparent;
            this.lAdditionalPriceKg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.lAdditionalPriceKg.Location = new System.Drawing.Point(8, 70);
            this.lAdditionalPriceKg.MinimumSize = new System.Drawing.Size(0, 15);
            this.lAdditionalPriceKg.Name = "lAdditionalPriceKg";
            this.lAdditionalPriceKg.Size = new System.Drawing.Size(219, 15);
            this.lAdditionalPriceKg.TabIndex = 6;
            this.lAdditionalPriceKg.Text = "__Additional price/kg:";
            //
            // priceSymbol2
            //
            this.priceSymbol2.BackColor = System.Drawing.Color.Transparent;
            this.priceSymbol2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.priceSymbol2.Location = new System.Drawing.Point(309, 19);
            this.priceSymbol2.MinimumSize = new System.Drawing.Size(0, 15);
            this.priceSymbol2.Name = "priceSymbol2";
            this.priceSymbol2.Size = new System.Drawing.Size(44, 18);
            this.priceSymbol2.TabIndex = 2;
            this.priceSymbol2.Text = "$";
            //
            // pCommercialData
            //
            this.pCommercialData.Controls.Add(this.pComprehensivePrice);
            this.pCommercialData.Controls.Add(this.lCurrency);
            this.pCommercialData.Controls.Add(this.cbNumberPaintedFaces);
            this.pCommercialData.Controls.Add(this.lPrice);
            this.pCommercialData.Controls.Add(this.lStep);
            this.pCommercialData.Controls.Add(this.lPricePerSquare);
            this.pCommercialData.Controls.Add(this.cbCurrency);
            this.pCommercialData.Controls.Add(this.lStepUnit);
            this.pCommercialData.Controls.Add(this.lNumberPaintedFaces);
            this.pCommercialData.Controls.Add(this.rbPriceTypeSurface);
            this.pCommercialData.Controls.Add(this.priceSymbol7);
            this.pCommercialData.Controls.Add(this.dtbPricePerSquare);
            this.pCommercialData.Controls.Add(this.tbStep);
            this.pCommercialData.Controls.Add(this.rbPriceTypePiece);
            this.pCommercialData.Dock = System.Windows.Forms.DockStyle.Top;
            this.pCommercialData.Location = new System.Drawing.Point(0, 0);
            this.pCommercialData.Name = "pCommercialData";
            this.pCommercialData.Size = new System.Drawing.Size(363, 199);
            this.pCommercialData.TabIndex = 0;
            //
            // pComprehensivePrice
            //
            this.pComprehensivePrice.Controls.Add(this.rbComprehensivePrice);
            this.pComprehensivePrice.Controls.Add(this.rbMinSurfaceToBeInvoiced);
            this.pComprehensivePrice.Controls.Add(this.dtbMinSurfaceToBeInvoiced);
            this.pComprehensivePrice.Controls.Add(this.dtbComprehensivePrice);
            this.pComprehensivePrice.Controls.Add(this.comprehensivePriceSymbolUnit);
            this.pComprehensivePrice.Controls.Add(this.minSurfaceToBeInvoicedSymbolUnit);
            this.pComprehensivePrice.Location = new System.Drawing.Point(0, 99);
            this.pComprehensivePrice.Name = "pComprehensivePrice";
            this.pComprehensivePrice.Size = new System.Drawing.Size(363, 55);
            this.pComprehensivePrice.TabIndex = 11;
            //
            // rbComprehensivePrice
            //
            this.rbComprehensivePrice.Location = new System.Drawing.Point(5, 3);
            this.rbComprehensivePrice.Name = "rbComprehensivePrice";
            this.rbComprehensivePrice.Size = new System.Drawing.Size(227, 22);
            this.rbComprehensivePrice.TabIndex = 0;
            this.rbComprehensivePrice.TabStop = true;
            this.rbComprehensivePrice.Text = "__ComprehensivePrice";
            this.rbComprehensivePrice.UseVisualStyleBackColor = true;
            this.rbComprehensivePrice.CheckedChanged += new System.EventHandler(this.rbComprehensivePrice_CheckedChanged);
            //
            // rbMinSurfaceToBeInvoiced
            //
            this.rbMinSurfaceToBeInvoiced.Location = new System.Drawing.Point(5, 29);
            this.rbMinSurfaceToBeInvoiced.Name = "rbMinSurfaceToBeInvoiced";
            this.rbMinSurfaceToBeInvoiced.Size = new System.Drawing.Size(227, 22);
            this.rbMinSurfaceToBeInvoiced.TabIndex = 3;
            this.rbMinSurfaceToBeInvoiced.TabStop = true;
            this.rbMinSurfaceToBeInvoiced.Text = "__Minimum surface to be invoiced";
            this.rbMinSurfaceToBeInvoiced.UseVisualStyleBackColor = true;
            this.rbMinSurfaceToBeInvoiced.CheckedChanged += new System.EventHandler(this.rbMinSurfaceToBeInvoiced_CheckedChanged);
            //
            // dtbMinSurfaceToBeInvoiced
            //
            this.dtbMinSurfaceToBeInvoiced.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(252)))), ((int)(((byte)(248)))));
            this.dtbMinSurfaceToBeInvoiced.Border.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(252)))), ((int)(((byte)(248)))));
            this.dtbMinSurfaceToBeInvoiced.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.dtbMinSurfaceToBeInvoiced.Border.Class = "TextBoxBorder";
            this.dtbMinSurfaceToBeInvoiced.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtbMinSurfaceToBeInvoiced.DisabledBackColor = System.Drawing.Color.White;
            this.dtbMinSurfaceToBeInvoiced.Enabled = true;
            this.dtbMinSurfaceToBeInvoiced.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.dtbMinSurfaceToBeInvoiced.Location = new System.Drawing.Point(238, 32);
            this.dtbMinSurfaceToBeInvoiced.MinimumSize = new System.Drawing.Size(0, 20);
            this.dtbMinSurfaceToBeInvoiced.Name = "dtbMinSurfaceToBeInvoiced";
            this.dtbMinSurfaceToBeInvoiced.Size = new System.Drawing.Size(70, 26);
            this.dtbMinSurfaceToBeInvoiced.TabIndex = 4;
            this.dtbMinSurfaceToBeInvoiced.Text = "0.00";
            this.dtbMinSurfaceToBeInvoiced.Value = 0;
            this.dtbMinSurfaceToBeInvoiced.WordWrap = false;
            //
            // dtbComprehensivePrice
            //
            this.dtbComprehensivePrice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(252)))), ((int)(((byte)(248)))));
            this.dtbComprehensivePrice.Border.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(252)))), ((int)(((byte)(248)))));
            this.dtbComprehensivePrice.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.dtbComprehensivePrice.Border.Class = "TextBoxBorder";
            this.dtbComprehensivePrice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtbComprehensivePrice.DisabledBackColor = System.Drawing.Color.White;
            this.dtbComprehensivePrice.Enabled = true;
            this.dtbComprehensivePrice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.dtbComprehensivePrice.Location = new System.Drawing.Point(238, 6);
            this.dtbComprehensivePrice.MinimumSize = new System.Drawing.Size(0, 20);
            this.dtbComprehensivePrice.Name = "dtbComprehensivePrice";
            this.dtbComprehensivePrice.Size = new System.Drawing.Size(70, 26);
            this.dtbComprehensivePrice.TabIndex = 1;
            this.dtbComprehensivePrice.Text = "0.00";
            this.dtbComprehensivePrice.Value = 0;
            this.dtbComprehensivePrice.WordWrap = false;
            //
            // comprehensivePriceSymbolUnit
            //
            this.comprehensivePriceSymbolUnit.BackColor = System.Drawing.Color.Transparent;
            this.comprehensivePriceSymbolUnit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.comprehensivePriceSymbolUnit.Location = new System.Drawing.Point(314, 8);
            this.comprehensivePriceSymbolUnit.MinimumSize = new System.Drawing.Size(0, 15);
            this.comprehensivePriceSymbolUnit.Name = "comprehensivePriceSymbolUnit";
            this.comprehensivePriceSymbolUnit.Size = new System.Drawing.Size(39, 17);
            this.comprehensivePriceSymbolUnit.TabIndex = 2;
            this.comprehensivePriceSymbolUnit.Text = "$";
            //
            // minSurfaceToBeInvoicedSymbolUnit
            //
            this.minSurfaceToBeInvoicedSymbolUnit.BackColor = System.Drawing.Color.Transparent;
            this.minSurfaceToBeInvoicedSymbolUnit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.minSurfaceToBeInvoicedSymbolUnit.Location = new System.Drawing.Point(314, 34);
            this.minSurfaceToBeInvoicedSymbolUnit.MinimumSize = new System.Drawing.Size(0, 15);
            this.minSurfaceToBeInvoicedSymbolUnit.Name = "minSurfaceToBeInvoicedSymbolUnit";
            this.minSurfaceToBeInvoicedSymbolUnit.Size = new System.Drawing.Size(25, 15);
            this.minSurfaceToBeInvoicedSymbolUnit.TabIndex = 5;
            this.minSurfaceToBeInvoicedSymbolUnit.Text = "m²";
            //
            // lCurrency
            //
            this.lCurrency.BackColor = System.Drawing.Color.Transparent;
            this.lCurrency.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.lCurrency.Location = new System.Drawing.Point(3, 5);
            this.lCurrency.MinimumSize = new System.Drawing.Size(0, 15);
            this.lCurrency.Name = "lCurrency";
            this.lCurrency.Size = new System.Drawing.Size(112, 15);
            this.lCurrency.TabIndex = 0;
            this.lCurrency.Text = "_Currency:";
            //
            // cbNumberPaintedFaces
            //
            this.cbNumberPaintedFaces.FormattingEnabled = true;
            this.cbNumberPaintedFaces.Location = new System.Drawing.Point(144, 160);
            this.cbNumberPaintedFaces.Name = "cbNumberPaintedFaces";
            this.cbNumberPaintedFaces.Size = new System.Drawing.Size(190, 28);
            this.cbNumberPaintedFaces.TabIndex = 13;
            //
            // lPrice
            //
            this.lPrice.BackColor = System.Drawing.Color.Transparent;
            this.lPrice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.lPrice.Location = new System.Drawing.Point(3, 30);
            this.lPrice.MinimumSize = new System.Drawing.Size(0, 15);
            this.lPrice.Name = "lPrice";
            this.lPrice.Size = new System.Drawing.Size(112, 15);
            this.lPrice.TabIndex = 2;
            this.lPrice.Text = "_Price:";
            //
            // lStep
            //
            this.lStep.BackColor = System.Drawing.Color.Transparent;
            this.lStep.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.lStep.Location = new System.Drawing.Point(3, 81);
            this.lStep.MinimumSize = new System.Drawing.Size(0, 15);
            this.lStep.Name = "lStep";
            this.lStep.Size = new System.Drawing.Size(112, 15);
            this.lStep.TabIndex = 8;
            this.lStep.Text = "__Step:";
            //
            // lPricePerSquare
            //
            this.lPricePerSquare.BackColor = System.Drawing.Color.Transparent;
            this.lPricePerSquare.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.lPricePerSquare.Location = new System.Drawing.Point(3, 55);
            this.lPricePerSquare.MinimumSize = new System.Drawing.Size(0, 15);
            this.lPricePerSquare.Name = "lPricePerSquare";
            this.lPricePerSquare.Size = new System.Drawing.Size(112, 15);
            this.lPricePerSquare.TabIndex = 5;
            this.lPricePerSquare.Text = "_Price/m²:";
            //
            // cbCurrency
            //
            this.cbCurrency.FormattingEnabled = true;
            this.cbCurrency.Location = new System.Drawing.Point(121, 3);
            this.cbCurrency.Name = "cbCurrency";
            this.cbCurrency.Size = new System.Drawing.Size(216, 28);
            this.cbCurrency.TabIndex = 1;
            this.cbCurrency.SelectedIndexChanged += new System.EventHandler(this.cbCurrency_SelectedIndexChanged);
            //
            // lStepUnit
            //
            this.lStepUnit.BackColor = System.Drawing.Color.Transparent;
            this.lStepUnit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.lStepUnit.Location = new System.Drawing.Point(191, 81);
            this.lStepUnit.MinimumSize = new System.Drawing.Size(0, 15);
            this.lStepUnit.Name = "lStepUnit";
            this.lStepUnit.Size = new System.Drawing.Size(39, 15);
            this.lStepUnit.TabIndex = 10;
            this.lStepUnit.Text = "cm";
            //
            // lNumberPaintedFaces
            //
            this.lNumberPaintedFaces.BackColor = System.Drawing.Color.Transparent;
            this.lNumberPaintedFaces.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.lNumberPaintedFaces.Location = new System.Drawing.Point(3, 163);
            this.lNumberPaintedFaces.MinimumSize = new System.Drawing.Size(0, 15);
            this.lNumberPaintedFaces.Name = "lNumberPaintedFaces";
            this.lNumberPaintedFaces.Size = new System.Drawing.Size(227, 15);
            this.lNumberPaintedFaces.TabIndex = 12;
            this.lNumberPaintedFaces.Text = "__Number painted faces";
            //
            // rbPriceTypeSurface
            //
            this.rbPriceTypeSurface.Checked = true;
        }

        #endregion
    }
}
