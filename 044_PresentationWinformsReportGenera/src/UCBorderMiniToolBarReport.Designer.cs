namespace Presentation.Winforms.ReportGenerator
{
    partial class UCBorderMiniToolBarReport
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCBorderMiniToolBarReport));
            this.miniRibbonToolBar1 = new Presentation.Winforms.ReportGenerator.MiniRibbonToolBar();
            this.itemContainer1 = new DevComponents.DotNetBar.ItemContainer();
            this._BorderLeftBorderButton = new DevComponents.DotNetBar.ButtonItem();
            this._BorderTopBorderButton = new DevComponents.DotNetBar.ButtonItem();
            this._BorderRightBorderButton = new DevComponents.DotNetBar.ButtonItem();
            this._BorderBottomBorderButton = new DevComponents.DotNetBar.ButtonItem();
            this._BorderNoBorderButton = new DevComponents.DotNetBar.ButtonItem();
            this._BorderOutsideBorderButton = new DevComponents.DotNetBar.ButtonItem();
            this._BorderAllBorderButton = new DevComponents.DotNetBar.ButtonItem();
            this._BorderInsideBorderButton = new DevComponents.DotNetBar.ButtonItem();
            this._BorderInnerHorBorderButton = new DevComponents.DotNetBar.ButtonItem();
            this._BorderInnerVerBorderButton = new DevComponents.DotNetBar.ButtonItem();
            this.SuspendLayout();
            // 
            // miniRibbonToolBar1
            // 
            this.miniRibbonToolBar1.AutoOverflowEnabled = false;
            this.miniRibbonToolBar1.BackgroundMouseOverStyle.BackColor = System.Drawing.Color.White;
            this.miniRibbonToolBar1.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.miniRibbonToolBar1.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.miniRibbonToolBar1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.miniRibbonToolBar1.ContainerControlProcessDialogKey = true;
            this.miniRibbonToolBar1.DragDropSupport = true;
            this.miniRibbonToolBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
        this.itemContainer1});
            this.miniRibbonToolBar1.LicenseKey = "<DOTNETBAR_LICENSE_KEY>";
            this.miniRibbonToolBar1.Location = new System.Drawing.Point(0, 0);
            this.miniRibbonToolBar1.Name = "miniRibbonToolBar1";
            this.miniRibbonToolBar1.Size = new System.Drawing.Size(298, 23);
            this.miniRibbonToolBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeMobile2014;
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
        this._BorderLeftBorderButton,
        this._BorderTopBorderButton,
        this._BorderRightBorderButton,
        this._BorderBottomBorderButton,
        this._BorderNoBorderButton,
        this._BorderOutsideBorderButton,
        this._BorderAllBorderButton,
        this._BorderInsideBorderButton,
        this._BorderInnerHorBorderButton,
        this._BorderInnerVerBorderButton});
            this.itemContainer1.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer1.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // _BorderLeftBorderButton
            // 
            this._BorderLeftBorderButton.Image = ((System.Drawing.Image)(resources.GetObject("_BorderLeftBorderButton.Image")));
            this._BorderLeftBorderButton.Name = "_BorderLeftBorderButton";
            this._BorderLeftBorderButton.Tooltip = "__Left";
            this._BorderLeftBorderButton.Click += new System.EventHandler(this.OnLeftBorderButtonClick);
            // 
            // _BorderTopBorderButton
            // 
            this._BorderTopBorderButton.Image = ((System.Drawing.Image)(resources.GetObject("_BorderTopBorderButton.Image")));
            this._BorderTopBorderButton.Name = "_BorderTopBorderButton";
            this._BorderTopBorderButton.Tooltip = "__Top";
            this._BorderTopBorderButton.Click += new System.EventHandler(this.OnTopBorderButtonClick);
            // 
            // _BorderRightBorderButton
            // 
            this._BorderRightBorderButton.Image = ((System.Drawing.Image)(resources.GetObject("_BorderRightBorderButton.Image")));
            this._BorderRightBorderButton.Name = "_BorderRightBorderButton";
            this._BorderRightBorderButton.Tooltip = "__Right";
            this._BorderRightBorderButton.Click += new System.EventHandler(this.OnRightBorderButtonClick);
            // 
            // _BorderBottomBorderButton
            // 
            this._BorderBottomBorderButton.Image = ((System.Drawing.Image)(resources.GetObject("_BorderBottomBorderButton.Image")));
            this._BorderBottomBorderButton.Name = "_BorderBottomBorderButton";
            this._BorderBottomBorderButton.Tooltip = "__Bottom";
            this._BorderBottomBorderButton.Click += new System.EventHandler(this.OnBottomBorderButtonClick);
            // 
            // _BorderNoBorderButton
            // 
            this._BorderNoBorderButton.Image = ((System.Drawing.Image)(resources.GetObject("_BorderNoBorderButton.Image")));
            this._BorderNoBorderButton.Name = "_BorderNoBorderButton";
            this._BorderNoBorderButton.Tooltip = "__No borders";
            this._BorderNoBorderButton.Click += new System.EventHandler(this.OnNoBordersButtonClick);
            // 
            // _BorderOutsideBorderButton
            // 
            this._BorderOutsideBorderButton.Image = ((System.Drawing.Image)(resources.GetObject("_BorderOutsideBorderButton.Image")));
            this._BorderOutsideBorderButton.Name = "_BorderOutsideBorderButton";
            this._BorderOutsideBorderButton.Tooltip = "__Outside borders";
            this._BorderOutsideBorderButton.Click += new System.EventHandler(this.OnOutsideBordersButtonClick);
            // 
            // _BorderAllBorderButton
            // 
            this._BorderAllBorderButton.Image = ((System.Drawing.Image)(resources.GetObject("_BorderAllBorderButton.Image")));
            this._BorderAllBorderButton.Name = "_BorderAllBorderButton";
            this._BorderAllBorderButton.Tooltip = "__All borders";
            this._BorderAllBorderButton.Click += new System.EventHandler(this.OnAllBordersButtonClick);
            // 
            // _BorderInsideBorderButton
            // 
            this._BorderInsideBorderButton.Image = ((System.Drawing.Image)(resources.GetObject("_BorderInsideBorderButton.Image")));
            this._BorderInsideBorderButton.Name = "_BorderInsideBorderButton";
            this._BorderInsideBorderButton.Tooltip = "__Inside borders";
            this._BorderInsideBorderButton.Click += new System.EventHandler(this.OnInsideBordersButtonClick);
            // 
            // _BorderInnerHorBorderButton
            // 
            this._BorderInnerHorBorderButton.Image = ((System.Drawing.Image)(resources.GetObject("_BorderInnerHorBorderButton.Image")));
            this._BorderInnerHorBorderButton.Name = "_BorderInnerHorBorderButton";
            this._BorderInnerHorBorderButton.Tooltip = "__Inside horizontal border";
            this._BorderInnerHorBorderButton.Click += new System.EventHandler(this.OnInsideHorizontalBorderButtonClick);
            // 
            // _BorderInnerVerBorderButton
            // 
            this._BorderInnerVerBorderButton.Image = ((System.Drawing.Image)(resources.GetObject("_BorderInnerVerBorderButton.Image")));
            this._BorderInnerVerBorderButton.Name = "_BorderInnerVerBorderButton";
            this._BorderInnerVerBorderButton.Tooltip = "__Inside vertical border";
            this._BorderInnerVerBorderButton.Click += new System.EventHandler(this.OnInsideVerticalBorderButtonClick);
            // 
            // UCBorderMiniToolBarReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.miniRibbonToolBar1);
            this.Name = "UCBorderMiniToolBarReport";
            this.Size = new System.Drawing.Size(301, 26);
            this.ResumeLayout(false);

        }

        #endregion

        private MiniRibbonToolBar miniRibbonToolBar1;
        private DevComponents.DotNetBar.ItemContainer itemContainer1;
        private DevComponents.DotNetBar.ButtonItem _BorderLeftBorderButton;
        private DevComponents.DotNetBar.ButtonItem _BorderTopBorderButton;
        private DevComponents.DotNetBar.ButtonItem _BorderRightBorderButton;
        private DevComponents.DotNetBar.ButtonItem _BorderBottomBorderButton;
        private DevComponents.DotNetBar.ButtonItem _BorderNoBorderButton;
        private DevComponents.DotNetBar.ButtonItem _BorderOutsideBorderButton;
        private DevComponents.DotNetBar.ButtonItem _BorderAllBorderButton;
        private DevComponents.DotNetBar.ButtonItem _BorderInsideBorderButton;
        private DevComponents.DotNetBar.ButtonItem _BorderInnerHorBorderButton;
        private DevComponents.DotNetBar.ButtonItem _BorderInnerVerBorderButton;
    }
}
