namespace HDialogs.GlassPanelTable
{
    public partial class Dlg_WU_GlassPanelTable
    {
        void InitializeComponentPart3()
        {
            this.rbPriceTypeSurface.Location = new System.Drawing.Point(121, 26);
            this.rbPriceTypeSurface.Name = "rbPriceTypeSurface";
            this.rbPriceTypeSurface.Size = new System.Drawing.Size(62, 20);
            this.rbPriceTypeSurface.TabIndex = 3;
            this.rbPriceTypeSurface.TabStop = true;
            this.rbPriceTypeSurface.Text = "Surface";
            this.rbPriceTypeSurface.UseVisualStyleBackColor = false;
            this.rbPriceTypeSurface.CheckedChanged += new System.EventHandler(this.rbPriceTypeSurface_CheckedChanged);
            // 
            // priceSymbol7
            // 
            this.priceSymbol7.BackColor = System.Drawing.Color.Transparent;
            this.priceSymbol7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.priceSymbol7.Location = new System.Drawing.Point(191, 55);
            this.priceSymbol7.MinimumSize = new System.Drawing.Size(0, 15);
            this.priceSymbol7.Name = "priceSymbol7";
            this.priceSymbol7.Size = new System.Drawing.Size(39, 17);
            this.priceSymbol7.TabIndex = 7;
            this.priceSymbol7.Text = "$";
            // 
            // dtbPricePerSquare
            // 
            this.dtbPricePerSquare.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(252)))), ((int)(((byte)(248)))));
            this.dtbPricePerSquare.Border.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(252)))), ((int)(((byte)(248)))));
            this.dtbPricePerSquare.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.dtbPricePerSquare.Border.Class = "TextBoxBorder";
            this.dtbPricePerSquare.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtbPricePerSquare.DisabledBackColor = System.Drawing.Color.White;
            this.dtbPricePerSquare.Enabled = true;
            this.dtbPricePerSquare.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.dtbPricePerSquare.Location = new System.Drawing.Point(121, 53);
            this.dtbPricePerSquare.MinimumSize = new System.Drawing.Size(0, 20);
            this.dtbPricePerSquare.Name = "dtbPricePerSquare";
            this.dtbPricePerSquare.Size = new System.Drawing.Size(64, 26);
            this.dtbPricePerSquare.TabIndex = 6;
            this.dtbPricePerSquare.Text = "0.00";
            this.dtbPricePerSquare.Value = 0;
            this.dtbPricePerSquare.WordWrap = false;
            // 
            // tbStep
            // 
            this.tbStep.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(252)))), ((int)(((byte)(248)))));
            this.tbStep.Border.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(252)))), ((int)(((byte)(248)))));
            this.tbStep.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.tbStep.Border.Class = "TextBoxBorder";
            this.tbStep.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbStep.DisabledBackColor = System.Drawing.Color.White;
            this.tbStep.Enabled = true;
            this.tbStep.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.tbStep.Location = new System.Drawing.Point(121, 79);
            this.tbStep.MinimumSize = new System.Drawing.Size(0, 20);
            this.tbStep.Name = "tbStep";
            this.tbStep.Size = new System.Drawing.Size(64, 26);
            this.tbStep.TabIndex = 9;
            this.tbStep.WordWrap = false;
            // 
            // rbPriceTypePiece
            // 
            this.rbPriceTypePiece.Location = new System.Drawing.Point(236, 25);
            this.rbPriceTypePiece.Name = "rbPriceTypePiece";
            this.rbPriceTypePiece.Size = new System.Drawing.Size(52, 20);
            this.rbPriceTypePiece.TabIndex = 4;
            this.rbPriceTypePiece.Text = "Piece";
            this.rbPriceTypePiece.UseVisualStyleBackColor = false;
            this.rbPriceTypePiece.CheckedChanged += new System.EventHandler(this.rbPriceTypePiece_CheckedChanged);
            // 
            // tbDefinition
            // 
            this.tbDefinition.Controls.Add(this.spGeneral);
            this.tbDefinition.Location = new System.Drawing.Point(4, 29);
            this.tbDefinition.Name = "tbDefinition";
            this.tbDefinition.Padding = new System.Windows.Forms.Padding(3);
            this.tbDefinition.Size = new System.Drawing.Size(812, 658);
            this.tbDefinition.TabIndex = 0;
            this.tbDefinition.Text = "_Definition";
            this.tbDefinition.UseVisualStyleBackColor = true;
            // 
            // spGeneral
            // 
            this.spGeneral.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.spGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spGeneral.Location = new System.Drawing.Point(3, 3);
            this.spGeneral.Name = "spGeneral";
            this.spGeneral.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spGeneral.Panel1
            // 
            this.spGeneral.Panel1.BackColor = System.Drawing.Color.White;
            this.spGeneral.Panel1.Controls.Add(this.gbGeneralView);
            this.spGeneral.Panel1.Controls.Add(this.pGeneralAndSummary);
            // 
            // spGeneral.Panel2
            // 
            this.spGeneral.Panel2.BackColor = System.Drawing.Color.White;
            this.spGeneral.Panel2.Controls.Add(this.addLayer);
            this.spGeneral.Panel2.Controls.Add(this.compositeGrid);
            this.spGeneral.Panel2.Controls.Add(this.lOutside);
            this.spGeneral.Panel2.Controls.Add(this.lInsade);
            this.spGeneral.Panel2MinSize = 200;
            this.spGeneral.Size = new System.Drawing.Size(806, 652);
            this.spGeneral.SplitterDistance = 442;
            this.spGeneral.TabIndex = 5;
            this.spGeneral.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.spGeneral_SplitterMoved);
            // 
            // gbGeneralView
            // 
            this.gbGeneralView.Controls.Add(this.gvGeneralView);
            this.gbGeneralView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbGeneralView.Location = new System.Drawing.Point(329, 0);
            this.gbGeneralView.Name = "gbGeneralView";
            this.gbGeneralView.Padding = new System.Windows.Forms.Padding(10);
            this.gbGeneralView.Size = new System.Drawing.Size(477, 442);
            this.gbGeneralView.TabIndex = 0;
            this.gbGeneralView.TabStop = false;
            this.gbGeneralView.Text = "View";
            // 
            // gvGeneralView
            // 
            this.gvGeneralView.BackColor = System.Drawing.Color.Gray;
            this.gvGeneralView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvGeneralView.Location = new System.Drawing.Point(10, 29);
            this.gvGeneralView.Margin = new System.Windows.Forms.Padding(4);
            this.gvGeneralView.Mode3D = true;
            this.gvGeneralView.Name = "gvGeneralView";
            this.gvGeneralView.Size = new System.Drawing.Size(457, 403);
            this.gvGeneralView.TabIndex = 0;
            this.gvGeneralView.TabStop = false;
            this.gvGeneralView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gvGeneralView_MouseDown);
            this.gvGeneralView.Resize += new System.EventHandler(this.gvGeneralView_Resize);
            // 
            // pGeneralAndSummary
            // 
            this.pGeneralAndSummary.Controls.Add(this.gbGeneral);
            this.pGeneralAndSummary.Controls.Add(this.GRBOX_SwapingDimension);
            this.pGeneralAndSummary.Controls.Add(this.gbSummary);
            this.pGeneralAndSummary.Dock = System.Windows.Forms.DockStyle.Left;
            this.pGeneralAndSummary.Location = new System.Drawing.Point(0, 0);
            this.pGeneralAndSummary.Name = "pGeneralAndSummary";
            this.pGeneralAndSummary.Size = new System.Drawing.Size(329, 442);
            this.pGeneralAndSummary.TabIndex = 17;
            // 
            // gbGeneral
            // 
            this.gbGeneral.Controls.Add(this.panel3);
            this.gbGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbGeneral.Location = new System.Drawing.Point(0, 0);
            this.gbGeneral.Margin = new System.Windows.Forms.Padding(5);
            this.gbGeneral.Name = "gbGeneral";
            this.gbGeneral.Size = new System.Drawing.Size(329, 323);
            this.gbGeneral.TabIndex = 0;
            this.gbGeneral.TabStop = false;
            this.gbGeneral.Text = "__General";
            // 
            // panel3
            // 
            this.panel3.AutoScroll = true;
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Controls.Add(this.pSeriesCodeText);
            this.panel3.Controls.Add(this.pTotalThicknessInside);
            this.panel3.Controls.Add(this.pTotalThicknessInsulation);
            this.panel3.Controls.Add(this.pTotalThicknessOutside);
            this.panel3.Controls.Add(this.pThickness);
            this.panel3.Controls.Add(this.pMaxHeightWidthRatio);
            this.panel3.Controls.Add(this.pWeight);
            this.panel3.Controls.Add(this.pMinimumSurface);
            this.panel3.Controls.Add(this.pMaximumSurface);
            this.panel3.Controls.Add(this.pMaximumHeight);
            this.panel3.Controls.Add(this.pMaximumWidth);
            this.panel3.Controls.Add(this.pAmountPanes);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 22);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(323, 298);
            this.panel3.TabIndex = 94;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.ArticleTypeComboBox);
            this.panel5.Controls.Add(this.lArticleTypeComboBox);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 288);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(297, 24);
            this.panel5.TabIndex = 106;
            // 
            // ArticleTypeComboBox
            // 
            this.ArticleTypeComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ArticleTypeComboBox.FormattingEnabled = true;
            this.ArticleTypeComboBox.Location = new System.Drawing.Point(147, 0);
            this.ArticleTypeComboBox.Name = "ArticleTypeComboBox";
            this.ArticleTypeComboBox.Size = new System.Drawing.Size(150, 28);
            this.ArticleTypeComboBox.TabIndex = 3;
            this.ArticleTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.ArticleTypeComboBox_SelectedIndexChanged);
            // 
            // lArticleTypeComboBox
            // 
            this.lArticleTypeComboBox.BackColor = System.Drawing.Color.Transparent;
            this.lArticleTypeComboBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.lArticleTypeComboBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.lArticleTypeComboBox.Location = new System.Drawing.Point(0, 0);
            this.lArticleTypeComboBox.MinimumSize = new System.Drawing.Size(0, 15);
            this.lArticleTypeComboBox.Name = "lArticleTypeComboBox";
            this.lArticleTypeComboBox.Size = new System.Drawing.Size(147, 24);
            this.lArticleTypeComboBox.TabIndex = 0;
            this.lArticleTypeComboBox.Text = "__Article type:";
            this.lArticleTypeComboBox.UseWaitCursor = true;
            // 
            // pSeriesCodeText
            // 
            this.pSeriesCodeText.Controls.Add(this.dtbSeriesCodeText);
            this.pSeriesCodeText.Controls.Add(this.lpSeriesCodeText);
            this.pSeriesCodeText.Dock = System.Windows.Forms.DockStyle.Top;
            this.pSeriesCodeText.Location = new System.Drawing.Point(0, 264);
            this.pSeriesCodeText.Name = "pSeriesCodeText";
            this.pSeriesCodeText.Size = new System.Drawing.Size(297, 24);
            this.pSeriesCodeText.TabIndex = 105;
            // 
            // dtbSeriesCodeText
            // 
            this.dtbSeriesCodeText.Dock = System.Windows.Forms.DockStyle.Left;
            this.dtbSeriesCodeText.Location = new System.Drawing.Point(147, 0);
            this.dtbSeriesCodeText.Name = "dtbSeriesCodeText";
            this.dtbSeriesCodeText.Size = new System.Drawing.Size(90, 26);
            this.dtbSeriesCodeText.TabIndex = 1;
            this.dtbSeriesCodeText.Text = "test";
            // 
            // lpSeriesCodeText
            // 
            this.lpSeriesCodeText.BackColor = System.Drawing.Color.Transparent;
            this.lpSeriesCodeText.Dock = System.Windows.Forms.DockStyle.Left;
            this.lpSeriesCodeText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.lpSeriesCodeText.Location = new System.Drawing.Point(0, 0);
            this.lpSeriesCodeText.MinimumSize = new System.Drawing.Size(0, 15);
            this.lpSeriesCodeText.Name = "lpSeriesCodeText";
            this.lpSeriesCodeText.Size = new System.Drawing.Size(147, 24);
            this.lpSeriesCodeText.TabIndex = 0;
            this.lpSeriesCodeText.Text = "__Series code:";
            this.lpSeriesCodeText.UseWaitCursor = true;
            // 
            // pTotalThicknessInside
            // 
            this.pTotalThicknessInside.Controls.Add(this.tbTotalThicknessInputInside);
            this.pTotalThicknessInside.Controls.Add(this.lTotalThicknessVInside);
            this.pTotalThicknessInside.Dock = System.Windows.Forms.DockStyle.Top;
            this.pTotalThicknessInside.Location = new System.Drawing.Point(0, 240);
            this.pTotalThicknessInside.Name = "pTotalThicknessInside";
            this.pTotalThicknessInside.Size = new System.Drawing.Size(297, 24);
            this.pTotalThicknessInside.TabIndex = 104;
            // 
            // tbTotalThicknessInputInside
            // 
            this.tbTotalThicknessInputInside.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(252)))), ((int)(((byte)(248)))));
            this.tbTotalThicknessInputInside.Border.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(252)))), ((int)(((byte)(248)))));
            this.tbTotalThicknessInputInside.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.tbTotalThicknessInputInside.Border.Class = "TextBoxBorder";
            this.tbTotalThicknessInputInside.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbTotalThicknessInputInside.DecimalFormat = "N1";
            this.tbTotalThicknessInputInside.DisabledBackColor = System.Drawing.Color.White;
            this.tbTotalThicknessInputInside.Dock = System.Windows.Forms.DockStyle.Left;
            this.tbTotalThicknessInputInside.Enabled = true;
            this.tbTotalThicknessInputInside.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.tbTotalThicknessInputInside.Location = new System.Drawing.Point(147, 0);
            this.tbTotalThicknessInputInside.MinimumSize = new System.Drawing.Size(0, 20);
            this.tbTotalThicknessInputInside.Name = "tbTotalThicknessInputInside";
            this.tbTotalThicknessInputInside.ReadOnly = true;
            this.tbTotalThicknessInputInside.Size = new System.Drawing.Size(38, 26);
            this.tbTotalThicknessInputInside.TabIndex = 1;
            this.tbTotalThicknessInputInside.Text = "0.0";
            this.tbTotalThicknessInputInside.Value = 0;
            this.tbTotalThicknessInputInside.WordWrap = false;
            // 
            // lTotalThicknessVInside
            // 
            this.lTotalThicknessVInside.BackColor = System.Drawing.Color.Transparent;
            this.lTotalThicknessVInside.Dock = System.Windows.Forms.DockStyle.Left;
            this.lTotalThicknessVInside.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.lTotalThicknessVInside.Location = new System.Drawing.Point(0, 0);
            this.lTotalThicknessVInside.MinimumSize = new System.Drawing.Size(0, 15);
            this.lTotalThicknessVInside.Name = "lTotalThicknessVInside";
            this.lTotalThicknessVInside.Size = new System.Drawing.Size(147, 24);
            this.lTotalThicknessVInside.TabIndex = 0;
            this.lTotalThicknessVInside.Text = "__Total thickness inside:";
            // 
            // pTotalThicknessInsulation
            // 
            this.pTotalThicknessInsulation.Controls.Add(this.tbTotalThicknessInputInsulation);
            this.pTotalThicknessInsulation.Controls.Add(this.lTotalThicknessVInsulation);
            this.pTotalThicknessInsulation.Dock = System.Windows.Forms.DockStyle.Top;
            this.pTotalThicknessInsulation.Location = new System.Drawing.Point(0, 216);
            this.pTotalThicknessInsulation.Name = "pTotalThicknessInsulation";
            this.pTotalThicknessInsulation.Size = new System.Drawing.Size(297, 24);
            this.pTotalThicknessInsulation.TabIndex = 103;
            // 
            // tbTotalThicknessInputInsulation
            // 
            this.tbTotalThicknessInputInsulation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(252)))), ((int)(((byte)(248)))));
            this.tbTotalThicknessInputInsulation.Border.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(252)))), ((int)(((byte)(248)))));
            this.tbTotalThicknessInputInsulation.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.tbTotalThicknessInputInsulation.Border.Class = "TextBoxBorder";
            this.tbTotalThicknessInputInsulation.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbTotalThicknessInputInsulation.DisabledBackColor = System.Drawing.Color.White;
            this.tbTotalThicknessInputInsulation.Dock = System.Windows.Forms.DockStyle.Left;
            this.tbTotalThicknessInputInsulation.Enabled = true;
            this.tbTotalThicknessInputInsulation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.tbTotalThicknessInputInsulation.Location = new System.Drawing.Point(147, 0);
            this.tbTotalThicknessInputInsulation.MinimumSize = new System.Drawing.Size(0, 20);
            this.tbTotalThicknessInputInsulation.Name = "tbTotalThicknessInputInsulation";
            this.tbTotalThicknessInputInsulation.ReadOnly = true;
            this.tbTotalThicknessInputInsulation.Size = new System.Drawing.Size(38, 26);
            this.tbTotalThicknessInputInsulation.TabIndex = 1;
            this.tbTotalThicknessInputInsulation.Text = "0.00";
            this.tbTotalThicknessInputInsulation.Value = 0;
            this.tbTotalThicknessInputInsulation.WordWrap = false;
            // 
            // lTotalThicknessVInsulation
            // 
            this.lTotalThicknessVInsulation.BackColor = System.Drawing.Color.Transparent;
            this.lTotalThicknessVInsulation.Dock = System.Windows.Forms.DockStyle.Left;
            this.lTotalThicknessVInsulation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.lTotalThicknessVInsulation.Location = new System.Drawing.Point(0, 0);
            this.lTotalThicknessVInsulation.MinimumSize = new System.Drawing.Size(0, 15);
            this.lTotalThicknessVInsulation.Name = "lTotalThicknessVInsulation";
            this.lTotalThicknessVInsulation.Size = new System.Drawing.Size(147, 24);
            this.lTotalThicknessVInsulation.TabIndex = 0;
            this.lTotalThicknessVInsulation.Text = "__Total thickness insulation:";
            // 
            // pTotalThicknessOutside
            // 
            this.pTotalThicknessOutside.Controls.Add(this.tbTotalThicknessInputOutside);
            this.pTotalThicknessOutside.Controls.Add(this.lTotalThicknessVOutside);
            this.pTotalThicknessOutside.Dock = System.Windows.Forms.DockStyle.Top;
            this.pTotalThicknessOutside.Location = new System.Drawing.Point(0, 192);
            this.pTotalThicknessOutside.Name = "pTotalThicknessOutside";
            this.pTotalThicknessOutside.Size = new System.Drawing.Size(297, 24);
            this.pTotalThicknessOutside.TabIndex = 102;
            // 
            // tbTotalThicknessInputOutside
            // 
            this.tbTotalThicknessInputOutside.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(252)))), ((int)(((byte)(248)))));
            this.tbTotalThicknessInputOutside.Border.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(252)))), ((int)(((byte)(248)))));
            this.tbTotalThicknessInputOutside.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.tbTotalThicknessInputOutside.Border.Class = "TextBoxBorder";
            this.tbTotalThicknessInputOutside.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbTotalThicknessInputOutside.DisabledBackColor = System.Drawing.Color.White;
            this.tbTotalThicknessInputOutside.Dock = System.Windows.Forms.DockStyle.Left;
            this.tbTotalThicknessInputOutside.Enabled = true;
            this.tbTotalThicknessInputOutside.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.tbTotalThicknessInputOutside.Location = new System.Drawing.Point(147, 0);
            this.tbTotalThicknessInputOutside.MinimumSize = new System.Drawing.Size(0, 20);
            this.tbTotalThicknessInputOutside.Name = "tbTotalThicknessInputOutside";
            this.tbTotalThicknessInputOutside.ReadOnly = true;
            this.tbTotalThicknessInputOutside.Size = new System.Drawing.Size(38, 26);
            this.tbTotalThicknessInputOutside.TabIndex = 1;
            this.tbTotalThicknessInputOutside.Text = "0.00";
            this.tbTotalThicknessInputOutside.Value = 0;
            this.tbTotalThicknessInputOutside.WordWrap = false;
            // 
            // lTotalThicknessVOutside
            // 
            this.lTotalThicknessVOutside.BackColor = System.Drawing.Color.Transparent;
            this.lTotalThicknessVOutside.Dock = System.Windows.Forms.DockStyle.Left;
            this.lTotalThicknessVOutside.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.lTotalThicknessVOutside.Location = new System.Drawing.Point(0, 0);
            this.lTotalThicknessVOutside.MinimumSize = new System.Drawing.Size(0, 15);
            this.lTotalThicknessVOutside.Name = "lTotalThicknessVOutside";
            this.lTotalThicknessVOutside.Size = new System.Drawing.Size(147, 24);
            this.lTotalThicknessVOutside.TabIndex = 0;
            this.lTotalThicknessVOutside.Text = "__Total thickness outside:";
            // 
            // pThickness
            // 
            this.pThickness.Controls.Add(this.dtbTotalThickness);
            this.pThickness.Controls.Add(this.lTotalThickness);
            this.pThickness.Dock = System.Windows.Forms.DockStyle.Top;
            this.pThickness.Location = new System.Drawing.Point(0, 168);
            this.pThickness.Name = "pThickness";
            this.pThickness.Size = new System.Drawing.Size(297, 24);
            this.pThickness.TabIndex = 101;
            // 
            // dtbTotalThickness
            // 
            this.dtbTotalThickness.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(252)))), ((int)(((byte)(248)))));
            this.dtbTotalThickness.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtbTotalThickness.DisabledBackColor = System.Drawing.Color.White;
            this.dtbTotalThickness.Dock = System.Windows.Forms.DockStyle.Left;
            this.dtbTotalThickness.Enabled = true;
            this.dtbTotalThickness.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.dtbTotalThickness.Location = new System.Drawing.Point(147, 0);
            this.dtbTotalThickness.MinimumSize = new System.Drawing.Size(0, 20);
            this.dtbTotalThickness.Name = "dtbTotalThickness";
            this.dtbTotalThickness.PreventEnterBeep = true;
            this.dtbTotalThickness.ReadOnly = true;
            this.dtbTotalThickness.Size = new System.Drawing.Size(91, 24);
            this.dtbTotalThickness.TabIndex = 1;
            this.dtbTotalThickness.Text = "0.00";
            this.dtbTotalThickness.ValidateOnEnterKey = true;
            this.dtbTotalThickness.Value = 0;
            this.dtbTotalThickness.WordWrap = false;
            this.dtbTotalThickness.Validating += new System.ComponentModel.CancelEventHandler(this.dtbTotalThickness_Validating);
            // 
            // lTotalThickness
            // 
            this.lTotalThickness.BackColor = System.Drawing.Color.Transparent;
            this.lTotalThickness.Dock = System.Windows.Forms.DockStyle.Left;
            this.lTotalThickness.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.lTotalThickness.Location = new System.Drawing.Point(0, 0);
            this.lTotalThickness.MinimumSize = new System.Drawing.Size(0, 15);
            this.lTotalThickness.Name = "lTotalThickness";
            this.lTotalThickness.Size = new System.Drawing.Size(147, 24);
            this.lTotalThickness.TabIndex = 0;
            this.lTotalThickness.Text = "__Total thickness:";
            // 
            // pMaxHeightWidthRatio
            // 
            this.pMaxHeightWidthRatio.Controls.Add(this.tbWRatio);
            this.pMaxHeightWidthRatio.Controls.Add(this.lMaxHWRComma);
            this.pMaxHeightWidthRatio.Controls.Add(this.tbHRatio);
            this.pMaxHeightWidthRatio.Controls.Add(this.lMaxHWRatio);
            this.pMaxHeightWidthRatio.Dock = System.Windows.Forms.DockStyle.Top;
            this.pMaxHeightWidthRatio.Location = new System.Drawing.Point(0, 144);
            this.pMaxHeightWidthRatio.Name = "pMaxHeightWidthRatio";
            this.pMaxHeightWidthRatio.Size = new System.Drawing.Size(297, 24);
            this.pMaxHeightWidthRatio.TabIndex = 100;
            // 
            // tbWRatio
            // 
            this.tbWRatio.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(252)))), ((int)(((byte)(248)))));
            this.tbWRatio.Border.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(252)))), ((int)(((byte)(248)))));
            this.tbWRatio.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.tbWRatio.Border.Class = "TextBoxBorder";
            this.tbWRatio.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbWRatio.DisabledBackColor = System.Drawing.Color.White;
            this.tbWRatio.Dock = System.Windows.Forms.DockStyle.Left;
            this.tbWRatio.Enabled = true;
            this.tbWRatio.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.tbWRatio.Location = new System.Drawing.Point(177, 0);
            this.tbWRatio.MinimumSize = new System.Drawing.Size(0, 20);
            this.tbWRatio.Name = "tbWRatio";
            this.tbWRatio.Size = new System.Drawing.Size(49, 26);
            this.tbWRatio.TabIndex = 3;
            this.tbWRatio.WordWrap = false;
            // 
            // lMaxHWRComma
            // 
            this.lMaxHWRComma.BackColor = System.Drawing.Color.Transparent;
            this.lMaxHWRComma.Dock = System.Windows.Forms.DockStyle.Left;
            this.lMaxHWRComma.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.lMaxHWRComma.Location = new System.Drawing.Point(167, 0);
            this.lMaxHWRComma.MinimumSize = new System.Drawing.Size(0, 15);
            this.lMaxHWRComma.Name = "lMaxHWRComma";
            this.lMaxHWRComma.Size = new System.Drawing.Size(10, 24);
            this.lMaxHWRComma.TabIndex = 2;
            this.lMaxHWRComma.Text = ":";
            // 
            // tbHRatio
            // 
            this.tbHRatio.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.tbHRatio.Border.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.tbHRatio.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.tbHRatio.Border.Class = "TextBoxBorder";
            this.tbHRatio.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbHRatio.DisabledBackColor = System.Drawing.Color.White;
            this.tbHRatio.Dock = System.Windows.Forms.DockStyle.Left;
            this.tbHRatio.Enabled = false;
            this.tbHRatio.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.tbHRatio.Location = new System.Drawing.Point(147, 0);
            this.tbHRatio.MinimumSize = new System.Drawing.Size(0, 20);
            this.tbHRatio.Name = "tbHRatio";
            this.tbHRatio.ReadOnly = true;
            this.tbHRatio.Size = new System.Drawing.Size(20, 26);
            this.tbHRatio.TabIndex = 1;
            this.tbHRatio.Text = "1";
            this.tbHRatio.WordWrap = false;
            // 
            // lMaxHWRatio
            // 
            this.lMaxHWRatio.BackColor = System.Drawing.Color.Transparent;
            this.lMaxHWRatio.Dock = System.Windows.Forms.DockStyle.Left;
            this.lMaxHWRatio.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.lMaxHWRatio.Location = new System.Drawing.Point(0, 0);
            this.lMaxHWRatio.MinimumSize = new System.Drawing.Size(0, 15);
            this.lMaxHWRatio.Name = "lMaxHWRatio";
            this.lMaxHWRatio.Size = new System.Drawing.Size(147, 24);
            this.lMaxHWRatio.TabIndex = 0;
            this.lMaxHWRatio.Text = "__Max. height-width ratio:";
            // 
            // pWeight
            // 
            this.pWeight.Controls.Add(this.lGenWeightUnit);
            this.pWeight.Controls.Add(this.dtbWeight);
            this.pWeight.Controls.Add(this.lGenWeight);
            this.pWeight.Dock = System.Windows.Forms.DockStyle.Top;
            this.pWeight.Location = new System.Drawing.Point(0, 120);
            this.pWeight.Name = "pWeight";
            this.pWeight.Size = new System.Drawing.Size(297, 24);
            this.pWeight.TabIndex = 99;
            // 
            // lGenWeightUnit
            // 
            this.lGenWeightUnit.BackColor = System.Drawing.Color.Transparent;
            this.lGenWeightUnit.Dock = System.Windows.Forms.DockStyle.Left;
            this.lGenWeightUnit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.lGenWeightUnit.Location = new System.Drawing.Point(238, 0);
            this.lGenWeightUnit.MinimumSize = new System.Drawing.Size(0, 15);
            this.lGenWeightUnit.Name = "lGenWeightUnit";
            this.lGenWeightUnit.Size = new System.Drawing.Size(66, 24);
            this.lGenWeightUnit.TabIndex = 2;
            this.lGenWeightUnit.Text = "kg/m²";
            // 
            // dtbWeight
            // 
            this.dtbWeight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.dtbWeight.Border.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.dtbWeight.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtbWeight.DecimalFormat = "N4";
            this.dtbWeight.DisabledBackColor = System.Drawing.Color.White;
            this.dtbWeight.Dock = System.Windows.Forms.DockStyle.Left;
            this.dtbWeight.Enabled = false;
            this.dtbWeight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.dtbWeight.Location = new System.Drawing.Point(147, 0);
            this.dtbWeight.MinimumSize = new System.Drawing.Size(0, 20);
            this.dtbWeight.Name = "dtbWeight";
            this.dtbWeight.Size = new System.Drawing.Size(91, 24);
            this.dtbWeight.TabIndex = 1;
            this.dtbWeight.Text = "0.0000";
            this.dtbWeight.Value = 0;
            this.dtbWeight.WordWrap = false;
            // 
            // lGenWeight
            // 
            this.lGenWeight.BackColor = System.Drawing.Color.Transparent;
            this.lGenWeight.Dock = System.Windows.Forms.DockStyle.Left;
            this.lGenWeight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.lGenWeight.Location = new System.Drawing.Point(0, 0);
            this.lGenWeight.MinimumSize = new System.Drawing.Size(0, 15);
            this.lGenWeight.Name = "lGenWeight";
            this.lGenWeight.Size = new System.Drawing.Size(147, 24);
            this.lGenWeight.TabIndex = 0;
            this.lGenWeight.Text = "__Weight:";
            // 
            // pMinimumSurface
            // 
            this.pMinimumSurface.Controls.Add(this.lMinSurfaceUnit);
            this.pMinimumSurface.Controls.Add(this.dtbMinSurface);
            this.pMinimumSurface.Controls.Add(this.lMinSurface);
            this.pMinimumSurface.Dock = System.Windows.Forms.DockStyle.Top;
            this.pMinimumSurface.Location = new System.Drawing.Point(0, 96);
            this.pMinimumSurface.Name = "pMinimumSurface";
            this.pMinimumSurface.Size = new System.Drawing.Size(297, 24);
            this.pMinimumSurface.TabIndex = 98;
            // 
            // lMinSurfaceUnit
            // 
            this.lMinSurfaceUnit.BackColor = System.Drawing.Color.Transparent;
            this.lMinSurfaceUnit.Dock = System.Windows.Forms.DockStyle.Left;
            this.lMinSurfaceUnit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.lMinSurfaceUnit.Location = new System.Drawing.Point(238, 0);
            this.lMinSurfaceUnit.MinimumSize = new System.Drawing.Size(0, 15);
            this.lMinSurfaceUnit.Name = "lMinSurfaceUnit";
            this.lMinSurfaceUnit.Size = new System.Drawing.Size(66, 24);
            this.lMinSurfaceUnit.TabIndex = 2;
            this.lMinSurfaceUnit.Text = "m²";
            // 
            // dtbMinSurface
            // 
            this.dtbMinSurface.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(252)))), ((int)(((byte)(248)))));
            this.dtbMinSurface.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtbMinSurface.DisabledBackColor = System.Drawing.Color.White;
            this.dtbMinSurface.Dock = System.Windows.Forms.DockStyle.Left;
            this.dtbMinSurface.Enabled = true;
            this.dtbMinSurface.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.dtbMinSurface.Location = new System.Drawing.Point(147, 0);
            this.dtbMinSurface.MinimumSize = new System.Drawing.Size(0, 20);
            this.dtbMinSurface.Name = "dtbMinSurface";
            this.dtbMinSurface.Size = new System.Drawing.Size(91, 24);
            this.dtbMinSurface.TabIndex = 1;
            this.dtbMinSurface.Text = "0.00";
            this.dtbMinSurface.Value = 0;
            this.dtbMinSurface.WordWrap = false;
            // 
            // lMinSurface
            // 
            this.lMinSurface.BackColor = System.Drawing.Color.Transparent;
            this.lMinSurface.Dock = System.Windows.Forms.DockStyle.Left;
            this.lMinSurface.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.lMinSurface.Location = new System.Drawing.Point(0, 0);
            this.lMinSurface.MinimumSize = new System.Drawing.Size(0, 15);
            this.lMinSurface.Name = "lMinSurface";
            this.lMinSurface.Size = new System.Drawing.Size(147, 24);
            this.lMinSurface.TabIndex = 0;
            this.lMinSurface.Text = "__Minimum surface:";
            // 
            // pMaximumSurface
            // 
            this.pMaximumSurface.Controls.Add(this.lMaxSurfaceUnit);
            this.pMaximumSurface.Controls.Add(this.dtbMaxSurface);
            this.pMaximumSurface.Controls.Add(this.lMaxSurface);
            this.pMaximumSurface.Dock = System.Windows.Forms.DockStyle.Top;
            this.pMaximumSurface.Location = new System.Drawing.Point(0, 72);
            this.pMaximumSurface.Name = "pMaximumSurface";
            this.pMaximumSurface.Size = new System.Drawing.Size(297, 24);
            this.pMaximumSurface.TabIndex = 97;
            // 
            // lMaxSurfaceUnit
            // 
            this.lMaxSurfaceUnit.BackColor = System.Drawing.Color.Transparent;
            this.lMaxSurfaceUnit.Dock = System.Windows.Forms.DockStyle.Left;
            this.lMaxSurfaceUnit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.lMaxSurfaceUnit.Location = new System.Drawing.Point(238, 0);
            this.lMaxSurfaceUnit.MinimumSize = new System.Drawing.Size(0, 15);
            this.lMaxSurfaceUnit.Name = "lMaxSurfaceUnit";
            this.lMaxSurfaceUnit.Size = new System.Drawing.Size(66, 24);
            this.lMaxSurfaceUnit.TabIndex = 2;
            this.lMaxSurfaceUnit.Text = "m²";
            // 
            // dtbMaxSurface
            // 
            this.dtbMaxSurface.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(252)))), ((int)(((byte)(248)))));
            this.dtbMaxSurface.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtbMaxSurface.DisabledBackColor = System.Drawing.Color.White;
            this.dtbMaxSurface.Dock = System.Windows.Forms.DockStyle.Left;
            this.dtbMaxSurface.Enabled = true;
            this.dtbMaxSurface.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.dtbMaxSurface.Location = new System.Drawing.Point(147, 0);
            this.dtbMaxSurface.MinimumSize = new System.Drawing.Size(0, 20);
            this.dtbMaxSurface.Name = "dtbMaxSurface";
            this.dtbMaxSurface.Size = new System.Drawing.Size(91, 24);
            this.dtbMaxSurface.TabIndex = 1;
            this.dtbMaxSurface.Text = "0.00";
            this.dtbMaxSurface.Value = 0;
            this.dtbMaxSurface.WordWrap = false;
            // 
            // lMaxSurface
            // 
            this.lMaxSurface.BackColor = System.Drawing.Color.Transparent;
            this.lMaxSurface.Dock = System.Windows.Forms.DockStyle.Left;
            this.lMaxSurface.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.lMaxSurface.Location = new System.Drawing.Point(0, 0);
            this.lMaxSurface.MinimumSize = new System.Drawing.Size(0, 15);
            this.lMaxSurface.Name = "lMaxSurface";
            this.lMaxSurface.Size = new System.Drawing.Size(147, 24);
            this.lMaxSurface.TabIndex = 0;
            this.lMaxSurface.Text = "__Maximim surface:";
            // 
            // pMaximumHeight
            // 
            this.pMaximumHeight.Controls.Add(this.lMaxHeightUnit);
            this.pMaximumHeight.Controls.Add(this.dtbMaxHeight);
            this.pMaximumHeight.Controls.Add(this.lMaxHeight);
            this.pMaximumHeight.Dock = System.Windows.Forms.DockStyle.Top;
            this.pMaximumHeight.Location = new System.Drawing.Point(0, 48);
            this.pMaximumHeight.Name = "pMaximumHeight";
            this.pMaximumHeight.Size = new System.Drawing.Size(297, 24);
            this.pMaximumHeight.TabIndex = 96;
            // 
            // lMaxHeightUnit
            // 
            this.lMaxHeightUnit.BackColor = System.Drawing.Color.Transparent;
            this.lMaxHeightUnit.Dock = System.Windows.Forms.DockStyle.Left;
            this.lMaxHeightUnit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.lMaxHeightUnit.Location = new System.Drawing.Point(238, 0);
            this.lMaxHeightUnit.MinimumSize = new System.Drawing.Size(0, 15);
            this.lMaxHeightUnit.Name = "lMaxHeightUnit";
            this.lMaxHeightUnit.Size = new System.Drawing.Size(66, 24);
            this.lMaxHeightUnit.TabIndex = 2;
            this.lMaxHeightUnit.Text = "cm";
            // 
            // dtbMaxHeight
            // 
            this.dtbMaxHeight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(252)))), ((int)(((byte)(248)))));
            this.dtbMaxHeight.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtbMaxHeight.DisabledBackColor = System.Drawing.Color.White;
            this.dtbMaxHeight.Dock = System.Windows.Forms.DockStyle.Left;
            this.dtbMaxHeight.Enabled = true;
            this.dtbMaxHeight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.dtbMaxHeight.Location = new System.Drawing.Point(147, 0);
            this.dtbMaxHeight.MinimumSize = new System.Drawing.Size(0, 20);
            this.dtbMaxHeight.Name = "dtbMaxHeight";
            this.dtbMaxHeight.Size = new System.Drawing.Size(91, 24);
            this.dtbMaxHeight.TabIndex = 1;
            this.dtbMaxHeight.Text = "0.00";
            this.dtbMaxHeight.Value = 0;
            this.dtbMaxHeight.WordWrap = false;
            // 
            // lMaxHeight
            // 
            this.lMaxHeight.BackColor = System.Drawing.Color.Transparent;
            this.lMaxHeight.Dock = System.Windows.Forms.DockStyle.Left;
            this.lMaxHeight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.lMaxHeight.Location = new System.Drawing.Point(0, 0);
            this.lMaxHeight.MinimumSize = new System.Drawing.Size(0, 15);
            this.lMaxHeight.Name = "lMaxHeight";
            this.lMaxHeight.Size = new System.Drawing.Size(147, 24);
            this.lMaxHeight.TabIndex = 0;
            this.lMaxHeight.Text = "__Maximum height:";
            // 
            // pMaximumWidth
            // 
            this.pMaximumWidth.Controls.Add(this.lMaxWidthUnit);
            this.pMaximumWidth.Controls.Add(this.dtbMaxWidth);
            this.pMaximumWidth.Controls.Add(this.lMaxWidth);
            this.pMaximumWidth.Dock = System.Windows.Forms.DockStyle.Top;
            this.pMaximumWidth.Location = new System.Drawing.Point(0, 24);
            this.pMaximumWidth.Name = "pMaximumWidth";
            this.pMaximumWidth.Size = new System.Drawing.Size(297, 24);
            this.pMaximumWidth.TabIndex = 95;
            // 
            // lMaxWidthUnit
            // 
            this.lMaxWidthUnit.BackColor = System.Drawing.Color.Transparent;
            this.lMaxWidthUnit.Dock = System.Windows.Forms.DockStyle.Left;
            this.lMaxWidthUnit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.lMaxWidthUnit.Location = new System.Drawing.Point(238, 0);
            this.lMaxWidthUnit.MinimumSize = new System.Drawing.Size(0, 15);
            this.lMaxWidthUnit.Name = "lMaxWidthUnit";
            this.lMaxWidthUnit.Size = new System.Drawing.Size(66, 24);
            this.lMaxWidthUnit.TabIndex = 2;
            this.lMaxWidthUnit.Text = "cm";
            // 
            // dtbMaxWidth
            // 
            this.dtbMaxWidth.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(252)))), ((int)(((byte)(248)))));
            this.dtbMaxWidth.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtbMaxWidth.DisabledBackColor = System.Drawing.Color.White;
            this.dtbMaxWidth.Dock = System.Windows.Forms.DockStyle.Left;
            this.dtbMaxWidth.Enabled = true;
            this.dtbMaxWidth.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.dtbMaxWidth.Location = new System.Drawing.Point(147, 0);
            this.dtbMaxWidth.MinimumSize = new System.Drawing.Size(0, 20);
            this.dtbMaxWidth.Name = "dtbMaxWidth";
            this.dtbMaxWidth.Size = new System.Drawing.Size(91, 24);
            this.dtbMaxWidth.TabIndex = 1;
            this.dtbMaxWidth.Text = "0.00";
            this.dtbMaxWidth.Value = 0;
            this.dtbMaxWidth.WordWrap = false;
            // 
            // lMaxWidth
            // 
            this.lMaxWidth.BackColor = System.Drawing.Color.Transparent;
            this.lMaxWidth.Dock = System.Windows.Forms.DockStyle.Left;
            this.lMaxWidth.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.lMaxWidth.Location = new System.Drawing.Point(0, 0);
            this.lMaxWidth.MinimumSize = new System.Drawing.Size(0, 15);
            this.lMaxWidth.Name = "lMaxWidth";
            this.lMaxWidth.Size = new System.Drawing.Size(147, 24);
            this.lMaxWidth.TabIndex = 0;
            this.lMaxWidth.Text = "__Maximum width:";
            // 
            // pAmountPanes
            // 
            this.pAmountPanes.Controls.Add(this.ntbAmount);
            this.pAmountPanes.Controls.Add(this.lAmountOfPanes);
            this.pAmountPanes.Dock = System.Windows.Forms.DockStyle.Top;
            this.pAmountPanes.Location = new System.Drawing.Point(0, 0);
            this.pAmountPanes.Name = "pAmountPanes";
            this.pAmountPanes.Size = new System.Drawing.Size(297, 24);
            this.pAmountPanes.TabIndex = 94;
            // 
            // ntbAmount
            // 
            this.ntbAmount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(252)))), ((int)(((byte)(248)))));
            this.ntbAmount.Border.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(252)))), ((int)(((byte)(248)))));
            this.ntbAmount.Border.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.ntbAmount.Border.Class = "TextBoxBorder";
            this.ntbAmount.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ntbAmount.DisabledBackColor = System.Drawing.Color.White;
            this.ntbAmount.Dock = System.Windows.Forms.DockStyle.Left;
            this.ntbAmount.Enabled = true;
            this.ntbAmount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.ntbAmount.Location = new System.Drawing.Point(147, 0);
            this.ntbAmount.Maximum = 0;
            this.ntbAmount.Minimum = 0;
            this.ntbAmount.MinimumSize = new System.Drawing.Size(0, 20);
            this.ntbAmount.Multiple = 0D;
            this.ntbAmount.Name = "ntbAmount";
            this.ntbAmount.ReadOnly = true;
            this.ntbAmount.Size = new System.Drawing.Size(90, 26);
            this.ntbAmount.TabIndex = 1;
            this.ntbAmount.Text = "1";
            this.ntbAmount.WordWrap = false;
            // 
            // lAmountOfPanes
            // 
            this.lAmountOfPanes.BackColor = System.Drawing.Color.Transparent;
            this.lAmountOfPanes.Dock = System.Windows.Forms.DockStyle.Left;
            this.lAmountOfPanes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.lAmountOfPanes.Location = new System.Drawing.Point(0, 0);
            this.lAmountOfPanes.MinimumSize = new System.Drawing.Size(0, 15);
            this.lAmountOfPanes.Name = "lAmountOfPanes";
            this.lAmountOfPanes.Size = new System.Drawing.Size(147, 24);
            this.lAmountOfPanes.TabIndex = 0;
            this.lAmountOfPanes.Text = "__Amount of panes:";
            // 
            // GRBOX_SwapingDimension
            // 
            this.GRBOX_SwapingDimension.Controls.Add(this.CHK_Swaping);
            this.GRBOX_SwapingDimension.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.GRBOX_SwapingDimension.Location = new System.Drawing.Point(0, 323);
            this.GRBOX_SwapingDimension.Margin = new System.Windows.Forms.Padding(5);
            this.GRBOX_SwapingDimension.Name = "GRBOX_SwapingDimension";
            this.GRBOX_SwapingDimension.Padding = new System.Windows.Forms.Padding(5);
            this.GRBOX_SwapingDimension.Size = new System.Drawing.Size(329, 55);
            this.GRBOX_SwapingDimension.TabIndex = 1;
            this.GRBOX_SwapingDimension.TabStop = false;
            this.GRBOX_SwapingDimension.Text = "__Swaping dimensions";
            // 
            // CHK_Swaping
            // 
            this.CHK_Swaping.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CHK_Swaping.Location = new System.Drawing.Point(5, 24);
            this.CHK_Swaping.Name = "CHK_Swaping";
            this.CHK_Swaping.Size = new System.Drawing.Size(319, 26);
            this.CHK_Swaping.TabIndex = 0;
            this.CHK_Swaping.Text = "__Allow swaping dimensions to adapt maximum sizes";
            this.CHK_Swaping.UseVisualStyleBackColor = true;
            this.CHK_Swaping.CheckedChanged += new System.EventHandler(this.CHK_Swaping_CheckedChanged);
            // 
            // gbSummary
            // 
            this.gbSummary.Controls.Add(this.lSummaryTypeOfGlass);
            this.gbSummary.Controls.Add(this.lSummaryGlass);
            this.gbSummary.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbSummary.Location = new System.Drawing.Point(0, 378);
            this.gbSummary.Margin = new System.Windows.Forms.Padding(5, 2, 5, 5);
            this.gbSummary.Name = "gbSummary";
            this.gbSummary.Padding = new System.Windows.Forms.Padding(5);
            this.gbSummary.Size = new System.Drawing.Size(329, 64);
            this.gbSummary.TabIndex = 2;
            this.gbSummary.TabStop = false;
            this.gbSummary.Text = "__Summary";
            // 
            // lSummaryTypeOfGlass
            // 
            this.lSummaryTypeOfGlass.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lSummaryTypeOfGlass.Location = new System.Drawing.Point(7, 41);
            this.lSummaryTypeOfGlass.Margin = new System.Windows.Forms.Padding(2);
            this.lSummaryTypeOfGlass.Name = "lSummaryTypeOfGlass";
            this.lSummaryTypeOfGlass.Size = new System.Drawing.Size(315, 17);
            this.lSummaryTypeOfGlass.TabIndex = 1;
            this.lSummaryTypeOfGlass.Text = "Type of glass:";
            this.lSummaryTypeOfGlass.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lSummaryGlass
            // 
            this.lSummaryGlass.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lSummaryGlass.Location = new System.Drawing.Point(7, 20);
            this.lSummaryGlass.Margin = new System.Windows.Forms.Padding(2);
            this.lSummaryGlass.Name = "lSummaryGlass";
            this.lSummaryGlass.Size = new System.Drawing.Size(315, 17);
            this.lSummaryGlass.TabIndex = 0;
            this.lSummaryGlass.Text = "Glass:";
            this.lSummaryGlass.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // addLayer
            // 
            this.addLayer.AutoSize = true;
            this.addLayer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.addLayer.ForeColor = System.Drawing.Color.White;
            this.addLayer.Image = global::HDialogs.Properties.Resources.plus_16;
            this.addLayer.Location = new System.Drawing.Point(0, 178);
            this.addLayer.MaximumSize = new System.Drawing.Size(200, 0);
            this.addLayer.Name = "addLayer";
            this.addLayer.Size = new System.Drawing.Size(55, 24);
            this.addLayer.TabIndex = 2;
            this.addLayer.UseVisualStyleBackColor = true;
            this.addLayer.Click += new System.EventHandler(this.addLayer_Click);
            // 
            // compositeGrid
            // 
            this.compositeGrid.AllowDrop = true;
            this.compositeGrid.AllowUserToAddRows = false;
            this.compositeGrid.AllowUserToDeleteRows = false;
            this.compositeGrid.AllowUserToResizeRows = false;
            this.compositeGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.compositeGrid.BackgroundColor = System.Drawing.Color.White;
            this.compositeGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.compositeGrid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.compositeGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.compositeGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.compositeGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.tcMaterial,
            this.GazConcentrationColumn,
            this.tcPanel,
            this.tcAction,
            this.tcThickness,
            this.tcExtended,
            this.tcWeight,
            this.tcColor,
            this.tcDescription});
            this.compositeGrid.ContextMenuStrip = this.cmRowGrid;
            this.compositeGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.compositeGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.compositeGrid.Location = new System.Drawing.Point(0, 22);
            this.compositeGrid.MultiSelect = false;
            this.compositeGrid.Name = "compositeGrid";
            this.compositeGrid.RowHeadersWidth = 20;
            this.compositeGrid.RowTemplate.DefaultCellStyle.Padding = new System.Windows.Forms.Padding(3);
            this.compositeGrid.RowTemplate.Height = 28;
            this.compositeGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.compositeGrid.ShowCellErrors = false;
            this.compositeGrid.ShowEditingIcon = false;
            this.compositeGrid.ShowRowErrors = false;
            this.compositeGrid.Size = new System.Drawing.Size(806, 161);
            this.compositeGrid.TabIndex = 1;
            this.compositeGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            this.compositeGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.compositeGrid_CellFormatting);
            this.compositeGrid.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.compositeGrid_CellPainting);
            this.compositeGrid.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.compositeGrid_CellParsing);
        }
    }
}
