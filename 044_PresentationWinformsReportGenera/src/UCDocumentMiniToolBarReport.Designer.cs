namespace Presentation.Winforms.ReportGenerator
{
    partial class UCDocumentMiniToolBarReport
    {
        /// <summary> 
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCDocumentMiniToolBarReport));
            this.miniRibbonToolBar1 = new MiniRibbonToolBar();
            this.itemContainer1 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer2 = new DevComponents.DotNetBar.ItemContainer();
            this._DocumentCopyButton = new DevComponents.DotNetBar.ButtonItem();
            this._DocumentPasteButton = new DevComponents.DotNetBar.ButtonItem();
            this._DocumentCutButton = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer3 = new DevComponents.DotNetBar.ItemContainer();
            this._DocumentInsertTableButton = new DevComponents.DotNetBar.ButtonItem();
            this._DocumentInsertImageButton = new DevComponents.DotNetBar.ButtonItem();
            this._DocumentInsertInlineScriptButton = new DevComponents.DotNetBar.ButtonItem();
            this._DocumentDeleteSelectItemContainer = new DevComponents.DotNetBar.ItemContainer();
            this._DocumentDeleteButton = new DevComponents.DotNetBar.ButtonItem();
            this._DocumentSelectButton = new DevComponents.DotNetBar.ButtonItem();
            this._DocumentInsertTranslationFieldButton = new DevComponents.DotNetBar.ButtonItem();
            this.SuspendLayout();
            // 
            // miniRibbonToolBar1
            // 
            this.miniRibbonToolBar1.AutoOverflowEnabled = false;
            // 
            // 
            // 
            this.miniRibbonToolBar1.BackgroundMouseOverStyle.BackColor = System.Drawing.Color.White;
            this.miniRibbonToolBar1.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.miniRibbonToolBar1.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.miniRibbonToolBar1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.miniRibbonToolBar1.ContainerControlProcessDialogKey = true;
            this.miniRibbonToolBar1.DragDropSupport = true;
            this.miniRibbonToolBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer1});
            this.miniRibbonToolBar1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.miniRibbonToolBar1.Location = new System.Drawing.Point(0, 0);
            this.miniRibbonToolBar1.Name = "miniRibbonToolBar1";
            this.miniRibbonToolBar1.Size = new System.Drawing.Size(304, 53);
            this.miniRibbonToolBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.miniRibbonToolBar1.TabIndex = 0;
            this.miniRibbonToolBar1.Text = "miniRibbonToolBar1";
            this.miniRibbonToolBar1.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.miniRibbonToolBar1.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.miniRibbonToolBar1.TitleVisible = false;
            // 
            // itemContainer1
            // 
            this.itemContainer1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer1.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this.itemContainer1.Name = "itemContainer1";
            this.itemContainer1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer2,
            this.itemContainer3,
            this._DocumentDeleteSelectItemContainer});
            this.itemContainer1.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer1.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // itemContainer2
            // 
            this.itemContainer2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer2.Name = "itemContainer2";
            this.itemContainer2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._DocumentCopyButton,
            this._DocumentPasteButton,
            this._DocumentCutButton});
            this.itemContainer2.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer2.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // _DocumentCopyButton
            // 
            this._DocumentCopyButton.Image = ((System.Drawing.Image)(resources.GetObject("_DocumentCopyButton.Image")));
            this._DocumentCopyButton.Name = "_DocumentCopyButton";
            this._DocumentCopyButton.Tooltip = "__Copy";
            this._DocumentCopyButton.Click += new System.EventHandler(this._DocumentCopyButton_Click);
            // 
            // _DocumentPasteButton
            // 
            this._DocumentPasteButton.Image = ((System.Drawing.Image)(resources.GetObject("_DocumentPasteButton.Image")));
            this._DocumentPasteButton.Name = "_DocumentPasteButton";
            this._DocumentPasteButton.Tooltip = "__Paste";
            this._DocumentPasteButton.Click += new System.EventHandler(this._DocumentPasteButton_Click);
            // 
            // _DocumentCutButton
            // 
            this._DocumentCutButton.Image = ((System.Drawing.Image)(resources.GetObject("_DocumentCutButton.Image")));
            this._DocumentCutButton.Name = "_DocumentCutButton";
            this._DocumentCutButton.Tooltip = "__Cut";
            this._DocumentCutButton.Click += new System.EventHandler(this._DocumentCutButton_Click);
            // 
            // itemContainer3
            // 
            this.itemContainer3.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.itemContainer3.BackgroundStyle.BorderLeftColor = System.Drawing.Color.Gainsboro;
            this.itemContainer3.BackgroundStyle.BorderLeftWidth = 1;
            this.itemContainer3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer3.Name = "itemContainer3";
            this.itemContainer3.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._DocumentInsertTableButton,
            this._DocumentInsertImageButton,
            this._DocumentInsertInlineScriptButton,
            this._DocumentInsertTranslationFieldButton});
            this.itemContainer3.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer3.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // _DocumentInsertTableButton
            // 
            this._DocumentInsertTableButton.Image = ((System.Drawing.Image)(resources.GetObject("_DocumentInsertTableButton.Image")));
            this._DocumentInsertTableButton.Name = "_DocumentInsertTableButton";
            this._DocumentInsertTableButton.Tooltip = "__Table";
            this._DocumentInsertTableButton.Click += new System.EventHandler(this._DocumentInsertTableButton_Click);
            // 
            // _DocumentInsertImageButton
            // 
            this._DocumentInsertImageButton.Image = ((System.Drawing.Image)(resources.GetObject("_DocumentInsertImageButton.Image")));
            this._DocumentInsertImageButton.Name = "_DocumentInsertImageButton";
            this._DocumentInsertImageButton.Tooltip = "__Image";
            this._DocumentInsertImageButton.Click += new System.EventHandler(this._DocumentInsertImageButton_Click);
            // 
            // _DocumentInsertInlineScriptButton
            // 
            this._DocumentInsertInlineScriptButton.Image = ((System.Drawing.Image)(resources.GetObject("_DocumentInsertInlineScriptButton.Image")));
            this._DocumentInsertInlineScriptButton.Name = "_DocumentInsertInlineScriptButton";
            this._DocumentInsertInlineScriptButton.Tooltip = "__Inline Script";
            this._DocumentInsertInlineScriptButton.Click += new System.EventHandler(this._DocumentInsertInlineScriptButton_Click);
            // 
            // _DocumentDeleteSelectItemContainer
            // 
            this._DocumentDeleteSelectItemContainer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._DocumentDeleteSelectItemContainer.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Horizontal;
            this._DocumentDeleteSelectItemContainer.Name = "_DocumentDeleteSelectItemContainer";
            this._DocumentDeleteSelectItemContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._DocumentDeleteButton,
            this._DocumentSelectButton});
            this._DocumentDeleteSelectItemContainer.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // _DocumentDeleteButton
            // 
            this._DocumentDeleteButton.Image = ((System.Drawing.Image)(resources.GetObject("_DocumentDeleteButton.Image")));
            this._DocumentDeleteButton.Name = "_DocumentDeleteButton";
            this._DocumentDeleteButton.Tooltip = "__Delete";
            this._DocumentDeleteButton.Click += new System.EventHandler(this._DocumentDeleteButton_Click);
            // 
            // _DocumentSelectButton
            // 
            this._DocumentSelectButton.Image = ((System.Drawing.Image)(resources.GetObject("_DocumentSelectButton.Image")));
            this._DocumentSelectButton.Name = "_DocumentSelectButton";
            this._DocumentSelectButton.Tooltip = "__Select in Context Help";
            this._DocumentSelectButton.Click += new System.EventHandler(this._DocumentSelectButton_Click);
            // 
            // _DocumentInsertTranslationFieldButton
            // 
            this._DocumentInsertTranslationFieldButton.Image = ((System.Drawing.Image)(resources.GetObject("_DocumentInsertTranslationFieldButton.Image")));
            this._DocumentInsertTranslationFieldButton.Name = "_DocumentInsertTranslationFieldButton";
            this._DocumentInsertTranslationFieldButton.Tooltip = "__Translation Label";
            this._DocumentInsertTranslationFieldButton.Click += new System.EventHandler(this._DocumentInsertTranslationFieldButton_Click);
            // 
            // UCDocumentMiniToolBarReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.miniRibbonToolBar1);
            this.Name = "UCDocumentMiniToolBarReport";
            this.Size = new System.Drawing.Size(307, 56);
            this.ResumeLayout(false);

        }

        #endregion

        private MiniRibbonToolBar miniRibbonToolBar1;
        private DevComponents.DotNetBar.ItemContainer itemContainer1;
        private DevComponents.DotNetBar.ItemContainer itemContainer2;
        private DevComponents.DotNetBar.ButtonItem _DocumentCopyButton;
        private DevComponents.DotNetBar.ButtonItem _DocumentPasteButton;
        private DevComponents.DotNetBar.ButtonItem _DocumentCutButton;
        private DevComponents.DotNetBar.ItemContainer itemContainer3;
        private DevComponents.DotNetBar.ButtonItem _DocumentInsertTableButton;
        private DevComponents.DotNetBar.ButtonItem _DocumentInsertImageButton;
        private DevComponents.DotNetBar.ButtonItem _DocumentInsertInlineScriptButton;
        private DevComponents.DotNetBar.ItemContainer _DocumentDeleteSelectItemContainer;
        private DevComponents.DotNetBar.ButtonItem _DocumentDeleteButton;
        private DevComponents.DotNetBar.ButtonItem _DocumentSelectButton;
        private DevComponents.DotNetBar.ButtonItem _DocumentInsertTranslationFieldButton;
    }
}
