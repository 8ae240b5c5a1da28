namespace Presentation.StaticConstruction.Ribbon
{
    partial class StaticConstructionRibbon
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ribbonControl1 = new DevComponents.DotNetBar.RibbonControl();
            this.ribbonPanel1 = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonBar1 = new DevComponents.DotNetBar.RibbonBar();
            this.ribbonTabItem = new DevComponents.DotNetBar.RibbonTabItem();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.qatCustomizeItem1 = new DevComponents.DotNetBar.QatCustomizeItem();
            this.btnNewConstruction = new DevComponents.DotNetBar.ButtonItem();
            this.btnDescription = new DevComponents.DotNetBar.ButtonItem();
            this.btnShape = new DevComponents.DotNetBar.ButtonItem();
            this.btnGeometry = new DevComponents.DotNetBar.ButtonItem();
            this.btnParameters = new DevComponents.DotNetBar.ButtonItem();
            this.btnElements = new DevComponents.DotNetBar.ButtonItem();
            this.btnCalculation = new DevComponents.DotNetBar.ButtonItem();
            this.btnResources = new DevComponents.DotNetBar.ButtonItem();
            this.btnValidation = new DevComponents.DotNetBar.ButtonItem();
            this.btnReport = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonControl1.SuspendLayout();
            this.ribbonPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.ribbonControl1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonControl1.Controls.Add(this.ribbonPanel1);
            this.ribbonControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonControl1.ForeColor = System.Drawing.Color.Black;
            this.ribbonControl1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ribbonTabItem});
            this.ribbonControl1.KeyTipsFont = new System.Drawing.Font("Tahoma", 7F);
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.ribbonControl1.QuickToolbarItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem1,
            this.qatCustomizeItem1});
            this.ribbonControl1.Size = new System.Drawing.Size(870, 114);
            this.ribbonControl1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonControl1.SystemText.MaximizeRibbonText = "&Maximize the Ribbon";
            this.ribbonControl1.SystemText.MinimizeRibbonText = "Mi&nimize the Ribbon";
            this.ribbonControl1.SystemText.QatAddItemText = "&Add to Quick Access Toolbar";
            this.ribbonControl1.SystemText.QatCustomizeMenuLabel = "<b>Customize Quick Access Toolbar</b>";
            this.ribbonControl1.SystemText.QatCustomizeText = "&Customize Quick Access Toolbar...";
            this.ribbonControl1.SystemText.QatDialogAddButton = "&Add >>";
            this.ribbonControl1.SystemText.QatDialogCancelButton = "Cancel";
            this.ribbonControl1.SystemText.QatDialogCaption = "Customize Quick Access Toolbar";
            this.ribbonControl1.SystemText.QatDialogCategoriesLabel = "&Choose commands from:";
            this.ribbonControl1.SystemText.QatDialogOkButton = "OK";
            this.ribbonControl1.SystemText.QatDialogPlacementCheckbox = "&Place Quick Access Toolbar below the Ribbon";
            this.ribbonControl1.SystemText.QatDialogRemoveButton = "&Remove";
            this.ribbonControl1.SystemText.QatPlaceAboveRibbonText = "&Place Quick Access Toolbar above the Ribbon";
            this.ribbonControl1.SystemText.QatPlaceBelowRibbonText = "&Place Quick Access Toolbar below the Ribbon";
            this.ribbonControl1.SystemText.QatRemoveItemText = "&Remove from Quick Access Toolbar";
            this.ribbonControl1.TabGroupHeight = 14;
            this.ribbonControl1.TabIndex = 0;
            this.ribbonControl1.Text = "ribbonControl1";
            // 
            // ribbonPanel1
            // 
            this.ribbonPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonPanel1.Controls.Add(this.ribbonBar1);
            this.ribbonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel1.Location = new System.Drawing.Point(0, 26);
            this.ribbonPanel1.Name = "ribbonPanel1";
            this.ribbonPanel1.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ribbonPanel1.Size = new System.Drawing.Size(870, 85);
            this.ribbonPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel1.TabIndex = 1;
            // 
            // ribbonBar1
            // 
            this.ribbonBar1.AutoOverflowEnabled = true;
            this.ribbonBar1.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar1.ContainerControlProcessDialogKey = true;
            this.ribbonBar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar1.DragDropSupport = true;
            this.ribbonBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnNewConstruction,
            this.btnDescription,
            this.btnShape,
            this.btnGeometry,
            this.btnParameters,
            this.btnElements,
            this.btnCalculation,
            this.btnResources,
            this.btnValidation,
            this.btnReport});
            this.ribbonBar1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.ribbonBar1.Location = new System.Drawing.Point(3, 0);
            this.ribbonBar1.Name = "ribbonBar1";
            this.ribbonBar1.Size = new System.Drawing.Size(828, 82);
            this.ribbonBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonBar1.TabIndex = 0;
            this.ribbonBar1.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar1.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar1.TitleVisible = false;
            // 
            // ribbonTabItem
            // 
            this.ribbonTabItem.Checked = true;
            this.ribbonTabItem.Name = RIBBON_TAB_NAME;
            this.ribbonTabItem.Panel = this.ribbonPanel1;
            this.ribbonTabItem.Text = "__Static calculation";
            // 
            // buttonItem1
            // 
            this.buttonItem1.Name = "buttonItem1";
            this.buttonItem1.Text = "buttonItem1";
            // 
            // qatCustomizeItem1
            // 
            this.qatCustomizeItem1.Name = "qatCustomizeItem1";
            // 
            // btnNewConstruction
            // 
            this.btnNewConstruction.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnNewConstruction.Image = global::Presentation.StaticConstruction.Properties.Resources.Plus_32;
            this.btnNewConstruction.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnNewConstruction.Name = "btnNewConstruction";
            this.btnNewConstruction.SubItemsExpandWidth = 14;
            this.btnNewConstruction.Text = "_New Construction";
            this.btnNewConstruction.Click += new System.EventHandler(this.btnNewConstruction_Click);
            // 
            // btnDescription
            // 
            this.btnDescription.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnDescription.Image = global::Presentation.StaticConstruction.Properties.Resources.description;
            this.btnDescription.ImagePaddingHorizontal = 15;
            this.btnDescription.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnDescription.Name = "btnDescription";
            this.btnDescription.SubItemsExpandWidth = 14;
            this.btnDescription.Text = "_Description";
            this.btnDescription.Click += new System.EventHandler(this.btnDescription_Click);
            // 
            // btnShape
            // 
            this.btnShape.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnShape.Image = global::Presentation.StaticConstruction.Properties.Resources.shape;
            this.btnShape.ImagePaddingHorizontal = 15;
            this.btnShape.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnShape.Name = "btnShape";
            this.btnShape.SubItemsExpandWidth = 14;
            this.btnShape.Text = "_Shape";
            this.btnShape.Click += new System.EventHandler(this.btnShape_Click);
            // 
            // btnGeometry
            // 
            this.btnGeometry.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnGeometry.Image = global::Presentation.StaticConstruction.Properties.Resources.geometry;
            this.btnGeometry.ImagePaddingHorizontal = 15;
            this.btnGeometry.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnGeometry.Name = "btnGeometry";
            this.btnGeometry.SubItemsExpandWidth = 14;
            this.btnGeometry.Text = "_Geometry";
            this.btnGeometry.Click += new System.EventHandler(this.btnGeometry_Click);
            // 
            // btnParameters
            // 
            this.btnParameters.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnParameters.Image = global::Presentation.StaticConstruction.Properties.Resources.parameters;
            this.btnParameters.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnParameters.Name = "btnParameters";
            this.btnParameters.RibbonWordWrap = false;
            this.btnParameters.SubItemsExpandWidth = 14;
            this.btnParameters.Text = "_Static parameters";
            this.btnParameters.Click += new System.EventHandler(this.btnParameters_Click);
            // 
            // btnElements
            // 
            this.btnElements.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnElements.Image = global::Presentation.StaticConstruction.Properties.Resources.elements;
            this.btnElements.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnElements.Name = "btnElements";
            this.btnElements.RibbonWordWrap = false;
            this.btnElements.SubItemsExpandWidth = 14;
            this.btnElements.Text = "_Static elements";
            this.btnElements.Click += new System.EventHandler(this.btnElements_Click);
            // 
            // btnCalculation
            // 
            this.btnCalculation.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnCalculation.Image = global::Presentation.StaticConstruction.Properties.Resources.calculation;
            this.btnCalculation.ImagePaddingHorizontal = 15;
            this.btnCalculation.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnCalculation.Name = "btnCalculation";
            this.btnCalculation.SubItemsExpandWidth = 14;
            this.btnCalculation.Text = "_Calculation";
            this.btnCalculation.Click += new System.EventHandler(this.btnCalculation_Click);
            // 
            // btnResources
            // 
            this.btnResources.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnResources.Image = global::Presentation.StaticConstruction.Properties.Resources.resources;
            this.btnResources.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnResources.Name = "btnResources";
            this.btnResources.RibbonWordWrap = false;
            this.btnResources.SubItemsExpandWidth = 14;
            this.btnResources.Text = "_Apply resources";
            this.btnResources.Click += new System.EventHandler(this.btnResources_Click);
            // 
            // btnValidation
            // 
            this.btnValidation.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnValidation.Image = global::Presentation.StaticConstruction.Properties.Resources.validation;
            this.btnValidation.ImagePaddingHorizontal = 15;
            this.btnValidation.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnValidation.Name = "btnValidation";
            this.btnValidation.SubItemsExpandWidth = 14;
            this.btnValidation.Text = "_Validation";
            this.btnValidation.Click += new System.EventHandler(this.btnValidation_Click);
            // 
            // btnReport
            // 
            this.btnReport.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnReport.Image = global::Presentation.StaticConstruction.Properties.Resources.report;
            this.btnReport.ImagePaddingHorizontal = 20;
            this.btnReport.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnReport.Name = "btnReport";
            this.btnReport.SubItemsExpandWidth = 14;
            this.btnReport.Text = "_Report";
            this.btnReport.Click += new System.EventHandler(this.btnReport_Click);
            // 
            // StaticConstructionRibbon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ribbonControl1);
            this.Name = "StaticConstructionRibbon";
            this.Size = new System.Drawing.Size(870, 257);
            this.ribbonControl1.ResumeLayout(false);
            this.ribbonControl1.PerformLayout();
            this.ribbonPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.RibbonControl ribbonControl1;
        private DevComponents.DotNetBar.RibbonPanel ribbonPanel1;
        private DevComponents.DotNetBar.RibbonBar ribbonBar1;
        private DevComponents.DotNetBar.RibbonTabItem ribbonTabItem;
        private DevComponents.DotNetBar.ButtonItem buttonItem1;
        private DevComponents.DotNetBar.QatCustomizeItem qatCustomizeItem1;
        private DevComponents.DotNetBar.ButtonItem btnDescription;
        private DevComponents.DotNetBar.ButtonItem btnShape;
        private DevComponents.DotNetBar.ButtonItem btnGeometry;
        private DevComponents.DotNetBar.ButtonItem btnParameters;
        private DevComponents.DotNetBar.ButtonItem btnElements;
        private DevComponents.DotNetBar.ButtonItem btnCalculation;
        private DevComponents.DotNetBar.ButtonItem btnResources;
        private DevComponents.DotNetBar.ButtonItem btnValidation;
        private DevComponents.DotNetBar.ButtonItem btnReport;
        private DevComponents.DotNetBar.ButtonItem btnNewConstruction;
    }
}
