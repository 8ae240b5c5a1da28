namespace Presentation.Winforms.ReportGenerator
{
    partial class MainForm
    {


        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this._searchRibbonBarCodeEditor.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            this.itemContainer3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer3.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this.itemContainer3.ItemSpacing = 10;
            this.itemContainer3.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer3.Name = "itemContainer3";
            this.itemContainer3.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._findButtonItemCodeEditor,
            this._replaceButtonItemCodeEditor});
            this.itemContainer3.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer3.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // _findButtonItemCodeEditor
            // 
            this._findButtonItemCodeEditor.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._findButtonItemCodeEditor.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.Find;
            this._findButtonItemCodeEditor.Name = "_findButtonItemCodeEditor";
            this._findButtonItemCodeEditor.Tag = "1";
            this._findButtonItemCodeEditor.Text = "__Find...";
            this._findButtonItemCodeEditor.Click += new System.EventHandler(this.OnFindButtonSourceCodeClick);
            // 
            // _replaceButtonItemCodeEditor
            // 
            this._replaceButtonItemCodeEditor.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._replaceButtonItemCodeEditor.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.Replace;
            this._replaceButtonItemCodeEditor.Name = "_replaceButtonItemCodeEditor";
            this._replaceButtonItemCodeEditor.Tag = "2";
            this._replaceButtonItemCodeEditor.Text = "__Replace...";
            this._replaceButtonItemCodeEditor.Click += new System.EventHandler(this.OnReplaceButtonSourceCodeClick);
            // 
            // _formatTabRibbonPanel
            // 
            this._formatTabRibbonPanel.AutoSize = true;
            this._formatTabRibbonPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._formatTabRibbonPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this._formatTabRibbonPanel.Controls.Add(this._objectArrangeRibbonBar);
            this._formatTabRibbonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._formatTabRibbonPanel.Location = new System.Drawing.Point(0, 56);
            this._formatTabRibbonPanel.Name = "_formatTabRibbonPanel";
            this._formatTabRibbonPanel.Padding = new System.Windows.Forms.Padding(3, 0, 3, 2);
            this._formatTabRibbonPanel.Size = new System.Drawing.Size(1055, 114);
            this._formatTabRibbonPanel.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._formatTabRibbonPanel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._formatTabRibbonPanel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._formatTabRibbonPanel.TabIndex = 7;
            this._formatTabRibbonPanel.Visible = false;
            // 
            // _objectArrangeRibbonBar
            // 
            this._objectArrangeRibbonBar.AutoOverflowEnabled = true;
            this._objectArrangeRibbonBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._objectArrangeRibbonBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._objectArrangeRibbonBar.ContainerControlProcessDialogKey = true;
            this._objectArrangeRibbonBar.Dock = System.Windows.Forms.DockStyle.Left;
            this._objectArrangeRibbonBar.DragDropSupport = true;
            this._objectArrangeRibbonBar.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this._objectArrangeRibbonBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._objectPropertiesButton,
            this._objectPositionButton,
            this._objectSendToBackButton,
            this._objectBringToFrontButton,
            this._objectWrapTextButton});
            this._objectArrangeRibbonBar.ItemSpacing = 10;
            this._objectArrangeRibbonBar.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this._objectArrangeRibbonBar.Location = new System.Drawing.Point(3, 0);
            this._objectArrangeRibbonBar.Name = "_objectArrangeRibbonBar";
            this._objectArrangeRibbonBar.Size = new System.Drawing.Size(332, 112);
            this._objectArrangeRibbonBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this._objectArrangeRibbonBar.TabIndex = 1;
            this._objectArrangeRibbonBar.Tag = "274";
            this._objectArrangeRibbonBar.Text = "__Arrange";
            this._objectArrangeRibbonBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._objectArrangeRibbonBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // _objectPropertiesButton
            // 
            this._objectPropertiesButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._objectPropertiesButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.TextFrame;
            this._objectPropertiesButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this._objectPropertiesButton.Name = "_objectPropertiesButton";
            this._objectPropertiesButton.SubItemsExpandWidth = 14;
            this._objectPropertiesButton.Tag = "276";
            this._objectPropertiesButton.Text = "__Properties";
            this._objectPropertiesButton.Click += new System.EventHandler(this.OnObjectPropertiesButtonClick);
            // 
            // _objectPositionButton
            // 
            this._objectPositionButton.AutoExpandOnClick = true;
            this._objectPositionButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._objectPositionButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.ObjectAlignLeft;
            this._objectPositionButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this._objectPositionButton.Name = "_objectPositionButton";
            this._objectPositionButton.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._objectLeftPositionButton,
            this._objectCenterPositionButton,
            this._objectRightPositionButton});
            this._objectPositionButton.SubItemsExpandWidth = 14;
            this._objectPositionButton.Tag = "275";
            this._objectPositionButton.Text = "__Position";
            this._objectPositionButton.Click += new System.EventHandler(this.OnObjectPositionButtonClick);
            // 
            // _objectLeftPositionButton
            // 
            this._objectLeftPositionButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.ObjectAlignLeft;
            this._objectLeftPositionButton.Name = "_objectLeftPositionButton";
            this._objectLeftPositionButton.Tag = "276";
            this._objectLeftPositionButton.Text = "__Left";
            this._objectLeftPositionButton.Click += new System.EventHandler(this.OnObjectLeftPositionButtonItemClick);
            // 
            // _objectCenterPositionButton
            // 
            this._objectCenterPositionButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.ObjectAlignCenter;
            this._objectCenterPositionButton.Name = "_objectCenterPositionButton";
            this._objectCenterPositionButton.Tag = "277";
            this._objectCenterPositionButton.Text = "__Center";
            this._objectCenterPositionButton.Click += new System.EventHandler(this.OnObjectCenterPositionButtonItemClick);
            // 
            // _objectRightPositionButton
            // 
            this._objectRightPositionButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.ObjectAlignRight;
            this._objectRightPositionButton.Name = "_objectRightPositionButton";
            this._objectRightPositionButton.Tag = "278";
            this._objectRightPositionButton.Text = "__Right";
            this._objectRightPositionButton.Click += new System.EventHandler(this.OnObjectRightPositionButtonItemClick);
            // 
            // _objectSendToBackButton
            // 
            this._objectSendToBackButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._objectSendToBackButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.ZOrderBottom;
            this._objectSendToBackButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this._objectSendToBackButton.Name = "_objectSendToBackButton";
            this._objectSendToBackButton.RibbonWordWrap = false;
            this._objectSendToBackButton.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._objectSendBackwardButton,
            this._objectSendBehindTextButton});
            this._objectSendToBackButton.SubItemsExpandWidth = 14;
            this._objectSendToBackButton.Tag = "279";
            this._objectSendToBackButton.Text = "__Send to back";
            this._objectSendToBackButton.Click += new System.EventHandler(this.OnObjectSendToBackButtonClick);
            // 
            // _objectSendBackwardButton
            // 
            this._objectSendBackwardButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.ZOrderDown;
            this._objectSendBackwardButton.Name = "_objectSendBackwardButton";
            this._objectSendBackwardButton.Tag = "281";
            this._objectSendBackwardButton.Text = "__Send backward";
            this._objectSendBackwardButton.Click += new System.EventHandler(this.OnSendBackwardButtonItemClick);
            // 
            // _objectSendBehindTextButton
            // 
            this._objectSendBehindTextButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.ZOrderBottomMost;
            this._objectSendBehindTextButton.Name = "_objectSendBehindTextButton";
            this._objectSendBehindTextButton.Tag = "282";
            this._objectSendBehindTextButton.Text = "__Send behind text";
            this._objectSendBehindTextButton.Click += new System.EventHandler(this.OnSendBehindTextButtonItemClick);
            // 
            // _objectBringToFrontButton
            // 
            this._objectBringToFrontButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._objectBringToFrontButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.ZOrderTop;
            this._objectBringToFrontButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this._objectBringToFrontButton.Name = "_objectBringToFrontButton";
            this._objectBringToFrontButton.RibbonWordWrap = false;
            this._objectBringToFrontButton.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._objectBringForwardButton,
            this._objectBringInFrontOfTextButton});
            this._objectBringToFrontButton.SubItemsExpandWidth = 14;
            this._objectBringToFrontButton.Tag = "283";
            this._objectBringToFrontButton.Text = "__Bring to front";
            this._objectBringToFrontButton.Click += new System.EventHandler(this.OnObjectBringToFrontButtonClick);
            // 
            // _objectBringForwardButton
            // 
            this._objectBringForwardButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.ZOrderUp;
            this._objectBringForwardButton.Name = "_objectBringForwardButton";
            this._objectBringForwardButton.Tag = "285";
            this._objectBringForwardButton.Text = "__Bring forward";
            this._objectBringForwardButton.Click += new System.EventHandler(this.OnBringForwardButtonItemClick);
            // 
            // _objectBringInFrontOfTextButton
            // 
            this._objectBringInFrontOfTextButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.ZOrderTopMost;
            this._objectBringInFrontOfTextButton.Name = "_objectBringInFrontOfTextButton";
            this._objectBringInFrontOfTextButton.Tag = "286";
            this._objectBringInFrontOfTextButton.Text = "__Bring in front of text";
            this._objectBringInFrontOfTextButton.Click += new System.EventHandler(this.OnBringInFrontOfTextButtonItemClick);
            // 
            // _objectWrapTextButton
            // 
            this._objectWrapTextButton.AutoExpandOnClick = true;
            this._objectWrapTextButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._objectWrapTextButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.TextFlow;
            this._objectWrapTextButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this._objectWrapTextButton.Name = "_objectWrapTextButton";
            this._objectWrapTextButton.RibbonWordWrap = false;
            this._objectWrapTextButton.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._objectWrapInLineWithTextButton,
            this._objectWrapTopAndBottomButton,
            this._objectWrapSquareButton,
            this._objectWrapBehindTextButton,
            this._objectWrapInFrontOfTextButton});
            this._objectWrapTextButton.SubItemsExpandWidth = 14;
            this._objectWrapTextButton.Tag = "287";
            this._objectWrapTextButton.Text = "__Wrap text";
            this._objectWrapTextButton.Click += new System.EventHandler(this.OnObjectWrapTextButtonClick);
            // 
            // _objectWrapInLineWithTextButton
            // 
            this._objectWrapInLineWithTextButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.ObjectInLineWithText;
            this._objectWrapInLineWithTextButton.Name = "_objectWrapInLineWithTextButton";
            this._objectWrapInLineWithTextButton.Tag = "288";
            this._objectWrapInLineWithTextButton.Text = "__In line with text";
            this._objectWrapInLineWithTextButton.Click += new System.EventHandler(this.OnObjectWrapInLineWithTextButtonItemClick);
            // 
            // _objectWrapTopAndBottomButton
            // 
            this._objectWrapTopAndBottomButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.ObjectToPandBottom;
            this._objectWrapTopAndBottomButton.Name = "_objectWrapTopAndBottomButton";
            this._objectWrapTopAndBottomButton.Tag = "289";
            this._objectWrapTopAndBottomButton.Text = "__Top and bottom";
            this._objectWrapTopAndBottomButton.Click += new System.EventHandler(this.OnObjectWrapTopAndBottomButtonItemClick);
            // 
            // _objectWrapSquareButton
            // 
            this._objectWrapSquareButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.TextFlow;
            this._objectWrapSquareButton.Name = "_objectWrapSquareButton";
            this._objectWrapSquareButton.Tag = "290";
            this._objectWrapSquareButton.Text = "__Square";
            this._objectWrapSquareButton.Click += new System.EventHandler(this.OnObjectWrapSquareButtonItemClick);
            // 
            // _objectWrapBehindTextButton
            // 
            this._objectWrapBehindTextButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.ObjectBehindText;
            this._objectWrapBehindTextButton.Name = "_objectWrapBehindTextButton";
            this._objectWrapBehindTextButton.Tag = "291";
            this._objectWrapBehindTextButton.Text = "__Behind text";
            this._objectWrapBehindTextButton.Click += new System.EventHandler(this.OnObjectWrapBehindTextButtonItemClick);
            // 
            // _objectWrapInFrontOfTextButton
            // 
            this._objectWrapInFrontOfTextButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.ObjectInFrontOfText;
            this._objectWrapInFrontOfTextButton.Name = "_objectWrapInFrontOfTextButton";
            this._objectWrapInFrontOfTextButton.Tag = "292";
            this._objectWrapInFrontOfTextButton.Text = "__In front of text";
            this._objectWrapInFrontOfTextButton.Click += new System.EventHandler(this.OnObjectWrapInFrontOfTextButtonItemClick);
            // 
            // _layoutTabRibbonPanel
            // 
            this._layoutTabRibbonPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this._layoutTabRibbonPanel.Controls.Add(this._columnSizeRibbonBar);
            this._layoutTabRibbonPanel.Controls.Add(this._tableAlignmentRibbonBar);
            this._layoutTabRibbonPanel.Controls.Add(this._mergeRibbonBar);
            this._layoutTabRibbonPanel.Controls.Add(this._rowsColumnsRibbonBar);
            this._layoutTabRibbonPanel.Controls.Add(this._tableRibbonBar);
            this._layoutTabRibbonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._layoutTabRibbonPanel.Location = new System.Drawing.Point(0, 56);
            this._layoutTabRibbonPanel.Name = "_layoutTabRibbonPanel";
            this._layoutTabRibbonPanel.Padding = new System.Windows.Forms.Padding(3, 0, 3, 2);
            this._layoutTabRibbonPanel.Size = new System.Drawing.Size(1055, 114);
            this._layoutTabRibbonPanel.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._layoutTabRibbonPanel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._layoutTabRibbonPanel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._layoutTabRibbonPanel.TabIndex = 6;
            this._layoutTabRibbonPanel.Visible = false;
            // 
            // _columnSizeRibbonBar
            // 
            this._columnSizeRibbonBar.AutoOverflowEnabled = true;
            this._columnSizeRibbonBar.AutoSizeIncludesTitle = true;
            this._columnSizeRibbonBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._columnSizeRibbonBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._columnSizeRibbonBar.ContainerControlProcessDialogKey = true;
            this._columnSizeRibbonBar.Dock = System.Windows.Forms.DockStyle.Left;
            this._columnSizeRibbonBar.DragDropSupport = true;
            this._columnSizeRibbonBar.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this._columnSizeRibbonBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._itemContainer29});
            this._columnSizeRibbonBar.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this._columnSizeRibbonBar.Location = new System.Drawing.Point(943, 0);
            this._columnSizeRibbonBar.Name = "_columnSizeRibbonBar";
            this._columnSizeRibbonBar.Size = new System.Drawing.Size(114, 112);
            this._columnSizeRibbonBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this._columnSizeRibbonBar.TabIndex = 7;
            this._columnSizeRibbonBar.Text = "__Column\'s Width";
            this._columnSizeRibbonBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._columnSizeRibbonBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // _itemContainer29
            // 
            this._itemContainer29.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._itemContainer29.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this._itemContainer29.ItemSpacing = 10;
            this._itemContainer29.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this._itemContainer29.Name = "_itemContainer29";
            this._itemContainer29.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._itemContainer30,
            this._itemContainer31});
            this._itemContainer29.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // _itemContainer30
            // 
            this._itemContainer30.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._itemContainer30.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this._itemContainer30.Name = "_itemContainer30";
            this._itemContainer30.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._lbImageSizeColumn});
            this._itemContainer30.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // _lbImageSizeColumn
            // 
            this._lbImageSizeColumn.Image = ((System.Drawing.Image)(resources.GetObject("_lbImageSizeColumn.Image")));
            this._lbImageSizeColumn.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this._lbImageSizeColumn.Name = "_lbImageSizeColumn";
            // 
            // _itemContainer31
            // 
            this._itemContainer31.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._itemContainer31.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this._itemContainer31.Name = "_itemContainer31";
            this._itemContainer31.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._tbSizeColumn});
            this._itemContainer31.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // _tbSizeColumn
            // 
            this._tbSizeColumn.Name = "_tbSizeColumn";
            this._tbSizeColumn.WatermarkColor = System.Drawing.SystemColors.GrayText;
            this._tbSizeColumn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.evColumnWidthChanged);
            // 
            // _tableAlignmentRibbonBar
            // 
            this._tableAlignmentRibbonBar.AutoOverflowEnabled = true;
            this._tableAlignmentRibbonBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._tableAlignmentRibbonBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._tableAlignmentRibbonBar.ContainerControlProcessDialogKey = true;
            this._tableAlignmentRibbonBar.Dock = System.Windows.Forms.DockStyle.Left;
            this._tableAlignmentRibbonBar.DragDropSupport = true;
            this._tableAlignmentRibbonBar.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this._tableAlignmentRibbonBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._itemContainer9});
            this._tableAlignmentRibbonBar.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this._tableAlignmentRibbonBar.Location = new System.Drawing.Point(806, 0);
            this._tableAlignmentRibbonBar.Name = "_tableAlignmentRibbonBar";
            this._tableAlignmentRibbonBar.Size = new System.Drawing.Size(137, 112);
            this._tableAlignmentRibbonBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this._tableAlignmentRibbonBar.TabIndex = 6;
            this._tableAlignmentRibbonBar.Tag = "27";
            this._tableAlignmentRibbonBar.Text = "__Alignment";
            this._tableAlignmentRibbonBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._tableAlignmentRibbonBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // _itemContainer9
            // 
            this._itemContainer9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._itemContainer9.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this._itemContainer9.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this._itemContainer9.Name = "_itemContainer9";
            this._itemContainer9.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._itemContainer12,
            this._itemContainer14,
            this._itemContainer15});
            this._itemContainer9.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._itemContainer9.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // _itemContainer12
            // 
            this._itemContainer12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._itemContainer12.ItemSpacing = 5;
            this._itemContainer12.Name = "_itemContainer12";
            this._itemContainer12.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._topLeftButton,
            this._topCenterButton,
            this._topRightButton,
            this._topJustifiedButton});
            this._itemContainer12.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // _topLeftButton
            // 
            this._topLeftButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._topLeftButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.CellAlignTopLeft;
            this._topLeftButton.Name = "_topLeftButton";
            this._topLeftButton.Click += new System.EventHandler(this.OnTopLeftButtonClick);
            // 
            // _topCenterButton
            // 
            this._topCenterButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._topCenterButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.CellAlignTopCentered;
            this._topCenterButton.Name = "_topCenterButton";
            this._topCenterButton.Click += new System.EventHandler(this.OnTopCenterButtonClick);
            // 
            // _topRightButton
            // 
            this._topRightButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._topRightButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.CellAlignTopRight;
            this._topRightButton.Name = "_topRightButton";
            this._topRightButton.Click += new System.EventHandler(this.OnTopRightButtonClick);
            // 
            // _topJustifiedButton
            // 
            this._topJustifiedButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._topJustifiedButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.CellAlignTopJustified;
            this._topJustifiedButton.Name = "_topJustifiedButton";
            this._topJustifiedButton.Click += new System.EventHandler(this.OnTopJustifiedButtonClick);
            // 
            // _itemContainer14
            // 
            this._itemContainer14.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._itemContainer14.ItemSpacing = 5;
            this._itemContainer14.Name = "_itemContainer14";
            this._itemContainer14.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._middleLeftButton,
            this._middleCenterButton,
            this._middleRightButton,
            this._middleJustifiedButton});
            this._itemContainer14.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // _middleLeftButton
            // 
            this._middleLeftButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._middleLeftButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.CellAlignMiddleLeft;
            this._middleLeftButton.Name = "_middleLeftButton";
            this._middleLeftButton.Click += new System.EventHandler(this.OnMiddleLeftButtonClick);
            // 
            // _middleCenterButton
            // 
            this._middleCenterButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._middleCenterButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.CellAlignMiddleCentered;
            this._middleCenterButton.Name = "_middleCenterButton";
            this._middleCenterButton.Click += new System.EventHandler(this.OnMiddleCenterButtonClick);
            // 
            // _middleRightButton
            // 
            this._middleRightButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._middleRightButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.CellAlignMiddleRight;
            this._middleRightButton.Name = "_middleRightButton";
            this._middleRightButton.Click += new System.EventHandler(this.OnMiddleRightButtonClick);
            // 
            // _middleJustifiedButton
            // 
            this._middleJustifiedButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._middleJustifiedButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.CellAlignMiddleJustified;
            this._middleJustifiedButton.Name = "_middleJustifiedButton";
            this._middleJustifiedButton.Click += new System.EventHandler(this.OnMiddleJustifiedButtonClick);
            // 
            // _itemContainer15
            // 
            this._itemContainer15.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._itemContainer15.ItemSpacing = 5;
            this._itemContainer15.Name = "_itemContainer15";
            this._itemContainer15.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._bottomLeftButton,
            this._bottomCenterButton,
            this._bottomRightButton,
            this._bottomJustifiedButton});
            this._itemContainer15.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // _bottomLeftButton
            // 
            this._bottomLeftButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._bottomLeftButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.CellAlignBottomLeft;
            this._bottomLeftButton.Name = "_bottomLeftButton";
            this._bottomLeftButton.Click += new System.EventHandler(this.OnBottomLeftButtonClick);
            // 
            // _bottomCenterButton
            // 
            this._bottomCenterButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._bottomCenterButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.CellAlignBottomCentered;
            this._bottomCenterButton.Name = "_bottomCenterButton";
            this._bottomCenterButton.Click += new System.EventHandler(this.OnBottomCenterButtonClick);
            // 
            // _bottomRightButton
            // 
            this._bottomRightButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._bottomRightButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.CellAlignBottomRight;
            this._bottomRightButton.Name = "_bottomRightButton";
            this._bottomRightButton.Click += new System.EventHandler(this.OnBottomRightButtonClick);
            // 
            // _bottomJustifiedButton
            // 
            this._bottomJustifiedButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._bottomJustifiedButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.CellAlignBottomJustified;
            this._bottomJustifiedButton.Name = "_bottomJustifiedButton";
            this._bottomJustifiedButton.Click += new System.EventHandler(this.OnBottomJustifiedButtonClick);
            // 
            // _mergeRibbonBar
            // 
            this._mergeRibbonBar.AutoOverflowEnabled = true;
            this._mergeRibbonBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._mergeRibbonBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._mergeRibbonBar.ContainerControlProcessDialogKey = true;
            this._mergeRibbonBar.Dock = System.Windows.Forms.DockStyle.Left;
            this._mergeRibbonBar.DragDropSupport = true;
            this._mergeRibbonBar.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this._mergeRibbonBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._mergeCellsButton,
            this._splitCellsButton,
            this._splitTableButton});
            this._mergeRibbonBar.ItemSpacing = 10;
            this._mergeRibbonBar.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this._mergeRibbonBar.Location = new System.Drawing.Point(567, 0);
            this._mergeRibbonBar.Name = "_mergeRibbonBar";
            this._mergeRibbonBar.Size = new System.Drawing.Size(239, 112);
            this._mergeRibbonBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this._mergeRibbonBar.TabIndex = 5;
            this._mergeRibbonBar.Tag = "28";
            this._mergeRibbonBar.Text = "__Merge";
            this._mergeRibbonBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._mergeRibbonBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // _mergeCellsButton
            // 
            this._mergeCellsButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._mergeCellsButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.MergeTableCells;
            this._mergeCellsButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this._mergeCellsButton.Name = "_mergeCellsButton";
            this._mergeCellsButton.RibbonWordWrap = false;
            this._mergeCellsButton.SubItemsExpandWidth = 14;
            this._mergeCellsButton.Tag = "29";
            this._mergeCellsButton.Text = "__Merge cells";
            this._mergeCellsButton.Click += new System.EventHandler(this.OnTableMergeCellsButtonClick);
            // 
            // _splitCellsButton
            // 
            this._splitCellsButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._splitCellsButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.SplitTableCells;
            this._splitCellsButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this._splitCellsButton.Name = "_splitCellsButton";
            this._splitCellsButton.RibbonWordWrap = false;
            this._splitCellsButton.SubItemsExpandWidth = 14;
            this._splitCellsButton.Tag = "30";
            this._splitCellsButton.Text = "__Split cells";
            this._splitCellsButton.Click += new System.EventHandler(this.OnTableSplitCellsButtonClick);
            // 
            // _splitTableButton
            // 
            this._splitTableButton.AutoExpandOnClick = true;
            this._splitTableButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._splitTableButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.SplitTable;
            this._splitTableButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this._splitTableButton.Name = "_splitTableButton";
            this._splitTableButton.RibbonWordWrap = false;
            this._splitTableButton.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._splitTableAboveButton,
            this._splitTableBelowButton});
            this._splitTableButton.SubItemsExpandWidth = 14;
            this._splitTableButton.Tag = "31";
            this._splitTableButton.Text = "__Split table";
            this._splitTableButton.PopupShowing += new System.EventHandler(this.OnTableSplitTableButtonPopupShowing);
            this._splitTableButton.Click += new System.EventHandler(this.OnSplitTableButtonClick);
            // 
            // _splitTableAboveButton
            // 
            this._splitTableAboveButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.SplitTableAbove;
            this._splitTableAboveButton.Name = "_splitTableAboveButton";
            this._splitTableAboveButton.Tag = "32";
            this._splitTableAboveButton.Text = "__Above";
            this._splitTableAboveButton.Click += new System.EventHandler(this.OnTableSplitTableAboveButtonClick);
            // 
            // _splitTableBelowButton
            // 
            this._splitTableBelowButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.SplitTableBelow;
            this._splitTableBelowButton.Name = "_splitTableBelowButton";
            this._splitTableBelowButton.Tag = "33";
            this._splitTableBelowButton.Text = "__Below";
            this._splitTableBelowButton.Click += new System.EventHandler(this.OnTableSplitTableBelowButtonClick);
            // 
            // _rowsColumnsRibbonBar
            // 
            this._rowsColumnsRibbonBar.AutoOverflowEnabled = true;
            this._rowsColumnsRibbonBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._rowsColumnsRibbonBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._rowsColumnsRibbonBar.ContainerControlProcessDialogKey = true;
            this._rowsColumnsRibbonBar.Dock = System.Windows.Forms.DockStyle.Left;
            this._rowsColumnsRibbonBar.DragDropSupport = true;
            this._rowsColumnsRibbonBar.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this._rowsColumnsRibbonBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._deleteTableButton,
            this._insertRowAboveButton,
            this._insertRowBelowButton,
            this._insertColumnLeftButton,
            this._insertColumnRightButton});
            this._rowsColumnsRibbonBar.ItemSpacing = 10;
            this._rowsColumnsRibbonBar.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this._rowsColumnsRibbonBar.Location = new System.Drawing.Point(170, 0);
            this._rowsColumnsRibbonBar.Name = "_rowsColumnsRibbonBar";
            this._rowsColumnsRibbonBar.Size = new System.Drawing.Size(397, 112);
            this._rowsColumnsRibbonBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this._rowsColumnsRibbonBar.TabIndex = 4;
            this._rowsColumnsRibbonBar.Tag = "34";
            this._rowsColumnsRibbonBar.Text = "__Rows columns";
            this._rowsColumnsRibbonBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._rowsColumnsRibbonBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // _deleteTableButton
            // 
            this._deleteTableButton.AutoExpandOnClick = true;
            this._deleteTableButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._deleteTableButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.DeleteTableColumn;
            this._deleteTableButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this._deleteTableButton.Name = "_deleteTableButton";
            this._deleteTableButton.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._deleteTableTableButton,
            this._deleteTableColumnsButton,
            this._deleteTableRowsButton,
            this._deleteTableCellsButton});
            this._deleteTableButton.SubItemsExpandWidth = 14;
            this._deleteTableButton.Tag = "35";
            this._deleteTableButton.Text = "__Delete";
            this._deleteTableButton.PopupShowing += new System.EventHandler(this.OnTableDeleteButtonPopupShowing);
            this._deleteTableButton.Click += new System.EventHandler(this.OnDeleteTableButtonClick);
            // 
            // _deleteTableTableButton
            // 
            this._deleteTableTableButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._deleteTableTableButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.DeleteTable;
            this._deleteTableTableButton.Name = "_deleteTableTableButton";
            this._deleteTableTableButton.Tag = "24";
            this._deleteTableTableButton.Text = "Table";
            this._deleteTableTableButton.Click += new System.EventHandler(this.OnTableDeleteTableButtonClick);
            // 
            // _deleteTableColumnsButton
            // 
            this._deleteTableColumnsButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._deleteTableColumnsButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.DeleteTableColumn;
            this._deleteTableColumnsButton.Name = "_deleteTableColumnsButton";
            this._deleteTableColumnsButton.Tag = "36";
            this._deleteTableColumnsButton.Text = "Columns";
            this._deleteTableColumnsButton.Click += new System.EventHandler(this.OnTableDeleteColumnsButtonClick);
            // 
            // _deleteTableRowsButton
            // 
            this._deleteTableRowsButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._deleteTableRowsButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.DeleteTableRow;
            this._deleteTableRowsButton.Name = "_deleteTableRowsButton";
            this._deleteTableRowsButton.Tag = "37";
            this._deleteTableRowsButton.Text = "Rows";
            this._deleteTableRowsButton.Click += new System.EventHandler(this.OnTableDeleteRowsButtonClick);
            // 
            // _deleteTableCellsButton
            // 
            this._deleteTableCellsButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._deleteTableCellsButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.DeleteTableCell;
            this._deleteTableCellsButton.Name = "_deleteTableCellsButton";
            this._deleteTableCellsButton.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._deleteTableShiftCellsLeftButton,
            this._deleteTableDeleteEntireRowButton,
            this._deleteTableDeleteEntireColumnButton});
            this._deleteTableCellsButton.Tag = "38";
            this._deleteTableCellsButton.Text = "Cells";

            // 
            // _deleteTableShiftCellsLeftButton
            // 
            this._deleteTableShiftCellsLeftButton.Name = "_deleteTableShiftCellsLeftButton";
            this._deleteTableShiftCellsLeftButton.Tag = "39";
            this._deleteTableShiftCellsLeftButton.Text = "Shift Cells Left";
            this._deleteTableShiftCellsLeftButton.Click += new System.EventHandler(this.OnShiftCellsLeftButtonClick);
            // 
            // _deleteTableDeleteEntireRowButton
            // 
            this._deleteTableDeleteEntireRowButton.Name = "_deleteTableDeleteEntireRowButton";
            this._deleteTableDeleteEntireRowButton.Tag = "40";
            this._deleteTableDeleteEntireRowButton.Text = "Delete Entire Row";
            this._deleteTableDeleteEntireRowButton.Click += new System.EventHandler(this.OnDeleteEntireRowButtonClick);
            // 
            // _deleteTableDeleteEntireColumnButton
            // 
            this._deleteTableDeleteEntireColumnButton.Name = "_deleteTableDeleteEntireColumnButton";
            this._deleteTableDeleteEntireColumnButton.Tag = "41";
            this._deleteTableDeleteEntireColumnButton.Text = "Delete Entire Column";
            this._deleteTableDeleteEntireColumnButton.Click += new System.EventHandler(this.OnDeleteEntireColumnButtonClick);
            // 
            // _insertRowAboveButton
            // 
            this._insertRowAboveButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._insertRowAboveButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.InsertTableRowAbove;
            this._insertRowAboveButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this._insertRowAboveButton.Name = "_insertRowAboveButton";
            this._insertRowAboveButton.RibbonWordWrap = false;
            this._insertRowAboveButton.SubItemsExpandWidth = 14;
            this._insertRowAboveButton.Tag = "42";
            this._insertRowAboveButton.Text = "__Insert above";
            this._insertRowAboveButton.Click += new System.EventHandler(this.OnInsertTableRowAboveClick);
            // 
            // _insertRowBelowButton
            // 
            this._insertRowBelowButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._insertRowBelowButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.InsertTableRowBelow;
            this._insertRowBelowButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this._insertRowBelowButton.Name = "_insertRowBelowButton";
            this._insertRowBelowButton.RibbonWordWrap = false;
            this._insertRowBelowButton.SubItemsExpandWidth = 14;
            this._insertRowBelowButton.Tag = "43";
            this._insertRowBelowButton.Text = "__Insert below";
            this._insertRowBelowButton.Click += new System.EventHandler(this.OnInsertTableRowBelowClick);
            // 
            // _insertColumnLeftButton
            // 
            this._insertColumnLeftButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._insertColumnLeftButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.InsertTableColumnLeft;
            this._insertColumnLeftButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this._insertColumnLeftButton.Name = "_insertColumnLeftButton";
            this._insertColumnLeftButton.RibbonWordWrap = false;
            this._insertColumnLeftButton.SubItemsExpandWidth = 14;
            this._insertColumnLeftButton.Tag = "44";
            this._insertColumnLeftButton.Text = "__Insert left";
            this._insertColumnLeftButton.Click += new System.EventHandler(this.OnInsertTableColumnLeftButtonClick);
            // 
            // _insertColumnRightButton
            // 
            this._insertColumnRightButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._insertColumnRightButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.InsertTableColumnRight;
            this._insertColumnRightButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this._insertColumnRightButton.Name = "_insertColumnRightButton";
            this._insertColumnRightButton.RibbonWordWrap = false;
            this._insertColumnRightButton.SubItemsExpandWidth = 14;
            this._insertColumnRightButton.Tag = "45";
            this._insertColumnRightButton.Text = "__Insert right";
            this._insertColumnRightButton.Click += new System.EventHandler(this.OnInsertTableColumnRightButtonClick);
            // 
            // _tableRibbonBar
            // 
            this._tableRibbonBar.AutoOverflowEnabled = true;
            this._tableRibbonBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._tableRibbonBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._tableRibbonBar.ContainerControlProcessDialogKey = true;
            this._tableRibbonBar.Dock = System.Windows.Forms.DockStyle.Left;
            this._tableRibbonBar.DragDropSupport = true;
            this._tableRibbonBar.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this._tableRibbonBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._tableSettingsButton,
            this._selectTableButton});
            this._tableRibbonBar.ItemSpacing = 10;
            this._tableRibbonBar.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this._tableRibbonBar.Location = new System.Drawing.Point(3, 0);
            this._tableRibbonBar.Name = "_tableRibbonBar";
            this._tableRibbonBar.Size = new System.Drawing.Size(167, 112);
            this._tableRibbonBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this._tableRibbonBar.TabIndex = 3;
            this._tableRibbonBar.Tag = "24";
            this._tableRibbonBar.Text = "__Table";
            this._tableRibbonBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._tableRibbonBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // _tableSettingsButton
            // 
            this._tableSettingsButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._tableSettingsButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.TableDialog;
            this._tableSettingsButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this._tableSettingsButton.Name = "_tableSettingsButton";
            this._tableSettingsButton.RibbonWordWrap = false;
            this._tableSettingsButton.SubItemsExpandWidth = 14;
            this._tableSettingsButton.Tag = "51";
            this._tableSettingsButton.Text = "__Table properties";
            this._tableSettingsButton.Click += new System.EventHandler(this.OnTableSettingsButtonClick);
            // 
            // _selectTableButton
            // 
            this._selectTableButton.AutoExpandOnClick = true;
            this._selectTableButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._selectTableButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.SelectTableColumn;
            this._selectTableButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this._selectTableButton.Name = "_selectTableButton";
            this._selectTableButton.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._selectTableTableButton,
            this._selectCellButton,
            this._selectColumnButton,
            this._selectRowButton});
            this._selectTableButton.SubItemsExpandWidth = 14;
            this._selectTableButton.Tag = "46";
            this._selectTableButton.Text = "__Select";
            this._selectTableButton.PopupShowing += new System.EventHandler(this.OnTableSelectButtonPopupShowing);
            this._selectTableButton.Click += new System.EventHandler(this.OnSelectTableButtonClick);
            // 
            // _selectTableTableButton
            // 
            this._selectTableTableButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._selectTableTableButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.SelectTable;
            this._selectTableTableButton.Name = "_selectTableTableButton";
            this._selectTableTableButton.Tag = "24";
            this._selectTableTableButton.Text = "Table";
            this._selectTableTableButton.Click += new System.EventHandler(this.OnTableSelectTableButtonClick);
            // 
            // _selectCellButton
            // 
            this._selectCellButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._selectCellButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.SelectTableCell;
            this._selectCellButton.Name = "_selectCellButton";
            this._selectCellButton.Tag = "47";
            this._selectCellButton.Text = "Cell";
            this._selectCellButton.Click += new System.EventHandler(this.OnTableSelectCellButtonClick);
            // 
            // _selectColumnButton
            // 
            this._selectColumnButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._selectColumnButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.SelectTableColumn;
            this._selectColumnButton.Name = "_selectColumnButton";
            this._selectColumnButton.Tag = "48";
            this._selectColumnButton.Text = "Column";
            this._selectColumnButton.Click += new System.EventHandler(this.OnTableSelectColumnButtonClick);
            // 
            // _selectRowButton
            // 
            this._selectRowButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._selectRowButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.SelectTableRow;
            this._selectRowButton.Name = "_selectRowButton";
            this._selectRowButton.Tag = "49";
            this._selectRowButton.Text = "Row";
            this._selectRowButton.Click += new System.EventHandler(this.OnTableSelectRowButtonClick);
            // 
            // _viewTabPanel
            // 
            this._viewTabPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this._viewTabPanel.Controls.Add(this._showRibbonBar);
            this._viewTabPanel.Controls.Add(this._documentViewsRibbonBar);
            this._viewTabPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._viewTabPanel.Location = new System.Drawing.Point(0, 56);
            this._viewTabPanel.Name = "_viewTabPanel";
            this._viewTabPanel.Padding = new System.Windows.Forms.Padding(3, 0, 3, 2);
            this._viewTabPanel.Size = new System.Drawing.Size(1015, 114);
            this._viewTabPanel.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._viewTabPanel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._viewTabPanel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._viewTabPanel.TabIndex = 4;
            this._viewTabPanel.Visible = false;
            // 
            // _showRibbonBar
            // 
            this._showRibbonBar.AutoOverflowEnabled = true;
            this._showRibbonBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._showRibbonBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._showRibbonBar.ContainerControlProcessDialogKey = true;
            this._showRibbonBar.Dock = System.Windows.Forms.DockStyle.Left;
            this._showRibbonBar.DragDropSupport = true;
            this._showRibbonBar.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this._showRibbonBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._itemContainer17,
            this._tableGridLinesButton,
            this._btnShowVariableNames});
            this._showRibbonBar.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this._showRibbonBar.Location = new System.Drawing.Point(168, 0);
            this._showRibbonBar.Name = "_showRibbonBar";
            this._showRibbonBar.Size = new System.Drawing.Size(274, 112);
            this._showRibbonBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this._showRibbonBar.TabIndex = 2;
            this._showRibbonBar.Tag = "80";
            this._showRibbonBar.Text = "__Show";
            this._showRibbonBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._showRibbonBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // _itemContainer17
            // 
            this._itemContainer17.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        }
        #endregion
    }
}
