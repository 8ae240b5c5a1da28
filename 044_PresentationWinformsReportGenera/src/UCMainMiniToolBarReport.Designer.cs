namespace Presentation.Winforms.ReportGenerator
{
    partial class UCMainMiniToolBarReport
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCMainMiniToolBarReport));
            this.styleManager1 = new DevComponents.DotNetBar.StyleManager(this.components);
            this.styleManagerAmbient1 = new DevComponents.DotNetBar.StyleManagerAmbient(this.components);
            this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._ucFontMiniToolBarReport = new Presentation.Winforms.ReportGenerator.UCFontMiniToolBarReport();
            this._ucDocumentMiniToolBar = new Presentation.Winforms.ReportGenerator.UCDocumentMiniToolBarReport();
            this._ucFrameMiniToolBarReport = new Presentation.Winforms.ReportGenerator.UCFrameMiniToolBarReport();
            this.ucHeaderFooterMiniToolBarReport21 = new Presentation.Winforms.ReportGenerator.UCHeaderFooterMiniToolBarReport();
            this._ucBorderMiniToolBarReport = new Presentation.Winforms.ReportGenerator.UCBorderMiniToolBarReport();
            this._ucTableMiniToolBarReport = new Presentation.Winforms.ReportGenerator.UCTableMiniToolBarReport();
            this.buttonItem10 = new DevComponents.DotNetBar.ButtonItem();
            this._FramePositionCenterButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this._tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // styleManager1
            // 
            this.styleManager1.ManagerColorTint = System.Drawing.Color.Transparent;
            this.styleManager1.ManagerStyle = DevComponents.DotNetBar.eStyle.Office2016;
            this.styleManager1.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(115)))), ((int)(((byte)(199))))));
            // 
            // _tableLayoutPanel
            // 
            this._tableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._tableLayoutPanel.ColumnCount = 1;
            this._tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._tableLayoutPanel.Controls.Add(this._ucFontMiniToolBarReport, 0, 1);
            this._tableLayoutPanel.Controls.Add(this._ucDocumentMiniToolBar, 0, 0);
            this._tableLayoutPanel.Controls.Add(this._ucFrameMiniToolBarReport, 0, 4);
            this._tableLayoutPanel.Controls.Add(this.ucHeaderFooterMiniToolBarReport21, 0, 5);
            this._tableLayoutPanel.Controls.Add(this._ucBorderMiniToolBarReport, 0, 3);
            this._tableLayoutPanel.Controls.Add(this._ucTableMiniToolBarReport, 0, 2);
            this._tableLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this._tableLayoutPanel.Name = "_tableLayoutPanel";
            this._tableLayoutPanel.RowCount = 6;
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanel.Size = new System.Drawing.Size(364, 346);
            this._tableLayoutPanel.TabIndex = 4;
            this._tableLayoutPanel.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.tableLayoutPanel1_CellPaint);
            // 
            // _ucFontMiniToolBarReport
            // 
            this._ucFontMiniToolBarReport.AutoSize = true;
            this._ucFontMiniToolBarReport.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ucFontMiniToolBarReport.BackColor = System.Drawing.Color.White;
            this._ucFontMiniToolBarReport.Index = Presentation.Winforms.ReportGenerator.UCMainMiniToolBarReport.IndexRowRibbonBar.Font;
            this._ucFontMiniToolBarReport.IsVisible = true;
            this._ucFontMiniToolBarReport.Location = new System.Drawing.Point(3, 65);
            this._ucFontMiniToolBarReport.Name = "_ucFontMiniToolBarReport";
            this._ucFontMiniToolBarReport.Size = new System.Drawing.Size(309, 55);
            this._ucFontMiniToolBarReport.TabIndex = 5;
            // 
            // _ucDocumentMiniToolBar
            // 
            this._ucDocumentMiniToolBar.AutoSize = true;
            this._ucDocumentMiniToolBar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ucDocumentMiniToolBar.BackColor = System.Drawing.Color.White;
            this._ucDocumentMiniToolBar.Index = Presentation.Winforms.ReportGenerator.UCMainMiniToolBarReport.IndexRowRibbonBar.Table;
            this._ucDocumentMiniToolBar.IsVisible = true;
            this._ucDocumentMiniToolBar.Location = new System.Drawing.Point(3, 3);
            this._ucDocumentMiniToolBar.Name = "_ucDocumentMiniToolBar";
            this._ucDocumentMiniToolBar.Size = new System.Drawing.Size(307, 56);
            this._ucDocumentMiniToolBar.TabIndex = 8;
            // 
            // _ucFrameMiniToolBarReport
            // 
            this._ucFrameMiniToolBarReport.AutoSize = true;
            this._ucFrameMiniToolBarReport.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ucFrameMiniToolBarReport.BackColor = System.Drawing.Color.White;
            this._ucFrameMiniToolBarReport.Index = Presentation.Winforms.ReportGenerator.UCMainMiniToolBarReport.IndexRowRibbonBar.Frame;
            this._ucFrameMiniToolBarReport.IsVisible = true;
            this._ucFrameMiniToolBarReport.Location = new System.Drawing.Point(3, 221);
            this._ucFrameMiniToolBarReport.Name = "_ucFrameMiniToolBarReport";
            this._ucFrameMiniToolBarReport.Size = new System.Drawing.Size(317, 59);
            this._ucFrameMiniToolBarReport.TabIndex = 7;
            // 
            // ucHeaderFooterMiniToolBarReport21
            // 
            this.ucHeaderFooterMiniToolBarReport21.AutoSize = true;
            this.ucHeaderFooterMiniToolBarReport21.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucHeaderFooterMiniToolBarReport21.BackColor = System.Drawing.Color.White;
            this.ucHeaderFooterMiniToolBarReport21.Index = Presentation.Winforms.ReportGenerator.UCMainMiniToolBarReport.IndexRowRibbonBar.Document;
            this.ucHeaderFooterMiniToolBarReport21.isHeader = false;
            this.ucHeaderFooterMiniToolBarReport21.IsVisible = true;
            this.ucHeaderFooterMiniToolBarReport21.Location = new System.Drawing.Point(3, 286);
            this.ucHeaderFooterMiniToolBarReport21.Name = "ucHeaderFooterMiniToolBarReport21";
            this.ucHeaderFooterMiniToolBarReport21.Size = new System.Drawing.Size(274, 61);
            this.ucHeaderFooterMiniToolBarReport21.TabIndex = 10;
            // 
            // _ucBorderMiniToolBarReport
            // 
            this._ucBorderMiniToolBarReport.AutoSize = true;
            this._ucBorderMiniToolBarReport.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ucBorderMiniToolBarReport.Index = Presentation.Winforms.ReportGenerator.UCMainMiniToolBarReport.IndexRowRibbonBar.Border;
            this._ucBorderMiniToolBarReport.IsVisible = true;
            this._ucBorderMiniToolBarReport.Location = new System.Drawing.Point(3, 189);
            this._ucBorderMiniToolBarReport.Name = "_ucBorderMiniToolBarReport";
            this._ucBorderMiniToolBarReport.Size = new System.Drawing.Size(301, 26);
            this._ucBorderMiniToolBarReport.TabIndex = 9;
            // 
            // _ucTableMiniToolBarReport
            // 
            this._ucTableMiniToolBarReport.AutoSize = true;
            this._ucTableMiniToolBarReport.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ucTableMiniToolBarReport.BackColor = System.Drawing.Color.White;
            this._ucTableMiniToolBarReport.Index = Presentation.Winforms.ReportGenerator.UCMainMiniToolBarReport.IndexRowRibbonBar.Table;
            this._ucTableMiniToolBarReport.IsVisible = true;
            this._ucTableMiniToolBarReport.Location = new System.Drawing.Point(3, 126);
            this._ucTableMiniToolBarReport.Name = "_ucTableMiniToolBarReport";
            this._ucTableMiniToolBarReport.Size = new System.Drawing.Size(276, 57);
            this._ucTableMiniToolBarReport.TabIndex = 6;
            // 
            // buttonItem10
            // 
            this.buttonItem10.Name = "buttonItem10";
            this.buttonItem10.Text = "buttonItem10";
            // 
            // _FramePositionCenterButtonItem
            // 
            this._FramePositionCenterButtonItem.Image = ((System.Drawing.Image)(resources.GetObject("_FramePositionCenterButtonItem.Image")));
            this._FramePositionCenterButtonItem.Name = "_FramePositionCenterButtonItem";
            this._FramePositionCenterButtonItem.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem10});
            this._FramePositionCenterButtonItem.Text = "buttonItem12";
            // 
            // UCMainMiniToolBarReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._tableLayoutPanel);
            this.ForeColor = System.Drawing.Color.Transparent;
            this.Name = "UCMainMiniToolBarReport";
            this.Size = new System.Drawing.Size(370, 352);
            this._tableLayoutPanel.ResumeLayout(false);
            this._tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;
        private DevComponents.DotNetBar.ButtonItem buttonItem10;
        private DevComponents.DotNetBar.ButtonItem _FramePositionCenterButtonItem;
        private DevComponents.DotNetBar.StyleManager styleManager1;
        private DevComponents.DotNetBar.StyleManagerAmbient styleManagerAmbient1;
        private UCFontMiniToolBarReport _ucFontMiniToolBarReport;
        private UCTableMiniToolBarReport _ucTableMiniToolBarReport;
        private UCFrameMiniToolBarReport _ucFrameMiniToolBarReport;
        private UCDocumentMiniToolBarReport _ucDocumentMiniToolBar;
        private UCBorderMiniToolBarReport _ucBorderMiniToolBarReport;
        private UCHeaderFooterMiniToolBarReport ucHeaderFooterMiniToolBarReport21;
    }
}
