namespace Presentation.Winforms.ReportGenerator
{
    public partial class MainForm : DevComponents.DotNetBar.Office2007RibbonForm
    {
        /// <summary>
        /// The home tab's paragraph (second half), font and clipboard bars, the page layout tab and
        /// the code editor tab: their items, texts (translation IDs in Tag) and handlers.
        /// </summary>
        private void InitializeComponentPart3()
        {
            this._structuredListICapitalButton.Click += new System.EventHandler(this.OnStructuredListICapitalButtonClick);
            // 
            // _structuredListILowerButton
            // 
            this._structuredListILowerButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.ListStructRoman;
            this._structuredListILowerButton.Name = "_structuredListILowerButton";
            this._structuredListILowerButton.Text = "buttonItem6";
            this._structuredListILowerButton.Click += new System.EventHandler(this.OnStructuredListILowerButtonClick);
            // 
            // _formatStructuredListButton
            // 
            this._formatStructuredListButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.ListDialog;
            this._formatStructuredListButton.BeginGroup = true;
            this._formatStructuredListButton.Name = "_formatStructuredListButton";
            this._formatStructuredListButton.Tag = "321";
            this._formatStructuredListButton.Text = "__Define New List Format...";
            this._formatStructuredListButton.Click += new System.EventHandler(this.OnFormatStructuredListButtonClick);
            // 
            // _itemContainer27
            // 
            this._itemContainer27.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._itemContainer27.Name = "_itemContainer27";
            this._itemContainer27.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._indentDecreaseButtonHome,
            this._indentIncreaseButtonHome});
            this._itemContainer27.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // _indentDecreaseButtonHome
            // 
            this._indentDecreaseButtonHome.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.IndentDecrease;
            this._indentDecreaseButtonHome.Name = "_indentDecreaseButtonHome";
            this._indentDecreaseButtonHome.Tooltip = "__Decrease indent";
            this._indentDecreaseButtonHome.Click += new System.EventHandler(this.OnIndentDecreaseButtonClick);
            // 
            // _indentIncreaseButtonHome
            // 
            this._indentIncreaseButtonHome.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.IndentIncrease;
            this._indentIncreaseButtonHome.Name = "_indentIncreaseButtonHome";
            this._indentIncreaseButtonHome.Tooltip = "__Increase indent";
            this._indentIncreaseButtonHome.Click += new System.EventHandler(this.OnIndentIncreaseButtonClick);
            // 
            // _itemContainer23
            // 
            this._itemContainer23.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._itemContainer23.Name = "_itemContainer23";
            this._itemContainer23.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._tabsButton});
            this._itemContainer23.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // _tabsButton
            // 
            this._tabsButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.Tabs;
            this._tabsButton.Name = "_tabsButton";
            this._tabsButton.Tooltip = "__Tabs settings";
            this._tabsButton.Click += new System.EventHandler(this.OnTabsButtonClick);
            // 
            // _itemContainer28
            // 
            this._itemContainer28.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._itemContainer28.Name = "_itemContainer28";
            this._itemContainer28.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._controlCharsButton});
            this._itemContainer28.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // _controlCharsButton
            // 
            this._controlCharsButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.ParagraphSign;
            this._controlCharsButton.Name = "_controlCharsButton";
            this._controlCharsButton.Tooltip = "__Show all";
            this._controlCharsButton.Click += new System.EventHandler(this.OnControlCharsButtonClick);
            // 
            // _itemContainer21
            // 
            this._itemContainer21.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._itemContainer21.Name = "_itemContainer21";
            this._itemContainer21.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._itemContainer22,
            this._itemContainer24,
            this._itemContainer16,
            this._itemContainer5});
            this._itemContainer21.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // _itemContainer22
            // 
            this._itemContainer22.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._itemContainer22.Name = "_itemContainer22";
            this._itemContainer22.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._leftAlignButton,
            this._centerAlignButton,
            this._rightAlignButton,
            this._justifyAlignButton});
            this._itemContainer22.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // _leftAlignButton
            // 
            this._leftAlignButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.AlignLeft;
            this._leftAlignButton.Name = "_leftAlignButton";
            this._leftAlignButton.Tooltip = "__Left align";
            this._leftAlignButton.Click += new System.EventHandler(this.OnLeftAlignButtonClick);
            // 
            // _centerAlignButton
            // 
            this._centerAlignButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.AlignCenter;
            this._centerAlignButton.Name = "_centerAlignButton";
            this._centerAlignButton.Tooltip = "__Center align";
            this._centerAlignButton.Click += new System.EventHandler(this.OnCenterAlignButtonClick);
            // 
            // _rightAlignButton
            // 
            this._rightAlignButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.AlignRight;
            this._rightAlignButton.Name = "_rightAlignButton";
            this._rightAlignButton.Tooltip = "__Right align";
            this._rightAlignButton.Click += new System.EventHandler(this.OnRightAlignButtonClick);
            // 
            // _justifyAlignButton
            // 
            this._justifyAlignButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.AlignJustify;
            this._justifyAlignButton.Name = "_justifyAlignButton";
            this._justifyAlignButton.Tooltip = "__Justify align";
            this._justifyAlignButton.Click += new System.EventHandler(this.OnJustifyAlignButtonClick);
            // 
            // _itemContainer24
            // 
            this._itemContainer24.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._itemContainer24.Name = "_itemContainer24";
            this._itemContainer24.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._lineSpacingButton});
            this._itemContainer24.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // _lineSpacingButton
            // 
            this._lineSpacingButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.LineSpacing;
            this._lineSpacingButton.Name = "_lineSpacingButton";
            this._lineSpacingButton.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._lineSpace10Button,
            this._lineSpace115Button,
            this._lineSpace15Button,
            this._lineSpace20Button,
            this._lineSpace25Button,
            this._lineSpace30Button});
            this._lineSpacingButton.Tooltip = "__Line spacing";
            // 
            // _lineSpace10Button
            // 
            this._lineSpace10Button.OptionGroup = "LineSpacing";
            this._lineSpace10Button.Name = "_lineSpace10Button";
            this._lineSpace10Button.Text = "1.0";
            this._lineSpace10Button.Click += new System.EventHandler(this.OnLineSpace10ButtonClick);
            // 
            // _lineSpace115Button
            // 
            this._lineSpace115Button.OptionGroup = "LineSpacing";
            this._lineSpace115Button.Name = "_lineSpace115Button";
            this._lineSpace115Button.Text = "1.15";
            this._lineSpace115Button.Click += new System.EventHandler(this.OnLineSpace115ButtonClick);
            // 
            // _lineSpace15Button
            // 
            this._lineSpace15Button.OptionGroup = "LineSpacing";
            this._lineSpace15Button.Name = "_lineSpace15Button";
            this._lineSpace15Button.Text = "1.5";
            this._lineSpace15Button.Click += new System.EventHandler(this.OnLineSpace15ButtonClick);
            // 
            // _lineSpace20Button
            // 
            this._lineSpace20Button.OptionGroup = "LineSpacing";
            this._lineSpace20Button.Name = "_lineSpace20Button";
            this._lineSpace20Button.Text = "2.0";
            this._lineSpace20Button.Click += new System.EventHandler(this.OnLineSpace20ButtonClick);
            // 
            // _lineSpace25Button
            // 
            this._lineSpace25Button.OptionGroup = "LineSpacing";
            this._lineSpace25Button.Name = "_lineSpace25Button";
            this._lineSpace25Button.Text = "2.5";
            this._lineSpace25Button.Click += new System.EventHandler(this.OnLineSpace25ButtonClick);
            // 
            // _lineSpace30Button
            // 
            this._lineSpace30Button.OptionGroup = "LineSpacing";
            this._lineSpace30Button.Name = "_lineSpace30Button";
            this._lineSpace30Button.Text = "3.0";
            this._lineSpace30Button.Click += new System.EventHandler(this.OnLineSpace30ButtonClick);
            // 
            // _itemContainer16
            // 
            this._itemContainer16.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._itemContainer16.Name = "_itemContainer16";
            this._itemContainer16.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._bordersButton});
            this._itemContainer16.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // _bordersButton
            // 
            this._bordersButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.BorderBottom;
            this._bordersButton.Name = "_bordersButton";
            this._bordersButton.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._leftBorderButton,
            this._topBorderButton,
            this._rightBorderButton,
            this._bottomBorderButton,
            this._noBordersButton,
            this._outsideBordersButton,
            this._allBordersButton,
            this._insideBordersButton,
            this._insideHorizontalBorderButton,
            this._insideVerticalBorderButton});
            this._bordersButton.Tooltip = "__Borders";
            this._bordersButton.Click += new System.EventHandler(this.OnBorderButtonClick);
            // 
            // _leftBorderButton
            // 
            this._leftBorderButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.BorderLeft;
            this._leftBorderButton.Name = "_leftBorderButton";
            this._leftBorderButton.Tag = "148";
            this._leftBorderButton.Text = "__Left Border";
            this._leftBorderButton.Click += new System.EventHandler(this.OnLeftBorderButtonClick);
            // 
            // _topBorderButton
            // 
            this._topBorderButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.BorderTop;
            this._topBorderButton.Name = "_topBorderButton";
            this._topBorderButton.Tag = "149";
            this._topBorderButton.Text = "__Top Border";
            this._topBorderButton.Click += new System.EventHandler(this.OnTopBorderButtonClick);
            // 
            // _rightBorderButton
            // 
            this._rightBorderButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.BorderRight;
            this._rightBorderButton.Name = "_rightBorderButton";
            this._rightBorderButton.Tag = "150";
            this._rightBorderButton.Text = "__Right Border";
            this._rightBorderButton.Click += new System.EventHandler(this.OnRightBorderButtonClick);
            // 
            // _bottomBorderButton
            // 
            this._bottomBorderButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.BorderBottom;
            this._bottomBorderButton.Name = "_bottomBorderButton";
            this._bottomBorderButton.Tag = "151";
            this._bottomBorderButton.Text = "__Bottom Border";
            this._bottomBorderButton.Click += new System.EventHandler(this.OnBottomBorderButtonClick);
            // 
            // _noBordersButton
            // 
            this._noBordersButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.BorderNone;
            this._noBordersButton.BeginGroup = true;
            this._noBordersButton.Name = "_noBordersButton";
            this._noBordersButton.Tag = "156";
            this._noBordersButton.Text = "__No Border";
            this._noBordersButton.Click += new System.EventHandler(this.OnNoBordersButtonClick);
            // 
            // _outsideBordersButton
            // 
            this._outsideBordersButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.BorderBox;
            this._outsideBordersButton.Name = "_outsideBordersButton";
            this._outsideBordersButton.Tag = "152";
            this._outsideBordersButton.Text = "__Outside Borders";
            this._outsideBordersButton.Click += new System.EventHandler(this.OnOutsideBordersButtonClick);
            // 
            // _allBordersButton
            // 
            this._allBordersButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.BorderAll;
            this._allBordersButton.Name = "_allBordersButton";
            this._allBordersButton.Tag = "153";
            this._allBordersButton.Text = "__All Borders";
            this._allBordersButton.Click += new System.EventHandler(this.OnAllBordersButtonClick);
            // 
            // _insideBordersButton
            // 
            this._insideBordersButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.BorderInner;
            this._insideBordersButton.Name = "_insideBordersButton";
            this._insideBordersButton.Tag = "657";
            this._insideBordersButton.Text = "__Inside Borders";
            this._insideBordersButton.Click += new System.EventHandler(this.OnInsideBordersButtonClick);
            // 
            // _insideHorizontalBorderButton
            // 
            this._insideHorizontalBorderButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.BorderInnerHorizontal;
            this._insideHorizontalBorderButton.Name = "_insideHorizontalBorderButton";
            this._insideHorizontalBorderButton.Tag = "154";
            this._insideHorizontalBorderButton.Text = "__Inside Horizontal Border";
            this._insideHorizontalBorderButton.Click += new System.EventHandler(this.OnInsideHorizontalBorderButtonClick);
            // 
            // _insideVerticalBorderButton
            // 
            this._insideVerticalBorderButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.BorderInnerVertical;
            this._insideVerticalBorderButton.Name = "_insideVerticalBorderButton";
            this._insideVerticalBorderButton.Tag = "155";
            this._insideVerticalBorderButton.Text = "__Inside Vertical Border";
            this._insideVerticalBorderButton.Click += new System.EventHandler(this.OnInsideVerticalBorderButtonClick);
            // 
            // _itemContainer5
            // 
            this._itemContainer5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._itemContainer5.Name = "_itemContainer5";
            this._itemContainer5.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._paragraphSettingsButton});
            this._itemContainer5.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // _paragraphSettingsButton
            // 
            this._paragraphSettingsButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.ParagraphSettings;
            this._paragraphSettingsButton.Name = "_paragraphSettingsButton";
            this._paragraphSettingsButton.Tooltip = "__Paragraph settings";
            this._paragraphSettingsButton.Click += new System.EventHandler(this.OnParagraphSettingsButtonClick);
            // 
            // _fontRibbonBar
            // 
            this._fontRibbonBar.AutoOverflowEnabled = true;
            this._fontRibbonBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._fontRibbonBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._fontRibbonBar.ContainerControlProcessDialogKey = true;
            this._fontRibbonBar.Dock = System.Windows.Forms.DockStyle.Left;
            this._fontRibbonBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._itemContainer6});
            this._fontRibbonBar.Location = new System.Drawing.Point(120, 0);
            this._fontRibbonBar.Name = "_fontRibbonBar";
            this._fontRibbonBar.Size = new System.Drawing.Size(230, 112);
            this._fontRibbonBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this._fontRibbonBar.TabIndex = 1;
            this._fontRibbonBar.Tag = "6";
            this._fontRibbonBar.Text = "__Font";
            this._fontRibbonBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._fontRibbonBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._fontRibbonBar.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // _itemContainer6
            // 
            this._itemContainer6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._itemContainer6.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this._itemContainer6.ItemSpacing = 10;
            this._itemContainer6.Name = "_itemContainer6";
            this._itemContainer6.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._itemContainer7,
            this._itemContainer19});
            this._itemContainer6.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // _itemContainer7
            // 
            this._itemContainer7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._itemContainer7.Name = "_itemContainer7";
            this._itemContainer7.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._itemContainer11,
            this._itemContainer18});
            this._itemContainer7.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // _itemContainer11
            // 
            this._itemContainer11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._itemContainer11.Name = "_itemContainer11";
            this._itemContainer11.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._fontNameComboBox,
            this._fontSizeComboBox});
            this._itemContainer11.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // _fontNameComboBox
            // 
            this._fontNameComboBox.ComboWidth = 120;
            this._fontNameComboBox.DropDownHeight = 106;
            this._fontNameComboBox.FontCombo = true;
            this._fontNameComboBox.Name = "_fontNameComboBox";
            this._fontNameComboBox.Tooltip = "__Font name";
            // 
            // _fontSizeComboBox
            // 
            this._fontSizeComboBox.ComboWidth = 40;
            this._fontSizeComboBox.DropDownHeight = 106;
            this._fontSizeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this._fontSizeComboBox.Items.AddRange(new object[] {
            this._fontSizeComboItem1,
            this._fontSizeComboItem2,
            this._fontSizeComboItem3,
            this._fontSizeComboItem4,
            this._fontSizeComboItem5,
            this._fontSizeComboItem6,
            this._fontSizeComboItem7,
            this._fontSizeComboItem8,
            this._fontSizeComboItem9,
            this._fontSizeComboItem10,
            this._fontSizeComboItem11,
            this._fontSizeComboItem12,
            this._fontSizeComboItem14,
            this._fontSizeComboItem16,
            this._fontSizeComboItem18,
            this._fontSizeComboItem20,
            this._fontSizeComboItem22,
            this._fontSizeComboItem24,
            this._fontSizeComboItem26,
            this._fontSizeComboItem28,
            this._fontSizeComboItem36,
            this._fontSizeComboItem48,
            this._fontSizeComboItem72});
            this._fontSizeComboBox.Name = "_fontSizeComboBox";
            this._fontSizeComboBox.Tooltip = "__Font size";
            // 
            // _fontSizeComboItem1
            // 
            this._fontSizeComboItem1.Text = "1";
            // 
            // _fontSizeComboItem2
            // 
            this._fontSizeComboItem2.Text = "2";
            // 
            // _fontSizeComboItem3
            // 
            this._fontSizeComboItem3.Text = "3";
            // 
            // _fontSizeComboItem4
            // 
            this._fontSizeComboItem4.Text = "4";
            // 
            // _fontSizeComboItem5
            // 
            this._fontSizeComboItem5.Text = "5";
            // 
            // _fontSizeComboItem6
            // 
            this._fontSizeComboItem6.Text = "6";
            // 
            // _fontSizeComboItem7
            // 
            this._fontSizeComboItem7.Text = "7";
            // 
            // _fontSizeComboItem8
            // 
            this._fontSizeComboItem8.Text = "8";
            // 
            // _fontSizeComboItem9
            // 
            this._fontSizeComboItem9.Text = "9";
            // 
            // _fontSizeComboItem10
            // 
            this._fontSizeComboItem10.Text = "10";
            // 
            // _fontSizeComboItem11
            // 
            this._fontSizeComboItem11.Text = "11";
            // 
            // _fontSizeComboItem12
            // 
            this._fontSizeComboItem12.Text = "12";
            // 
            // _fontSizeComboItem14
            // 
            this._fontSizeComboItem14.Text = "14";
            // 
            // _fontSizeComboItem16
            // 
            this._fontSizeComboItem16.Text = "16";
            // 
            // _fontSizeComboItem18
            // 
            this._fontSizeComboItem18.Text = "18";
            // 
            // _fontSizeComboItem20
            // 
            this._fontSizeComboItem20.Text = "20";
            // 
            // _fontSizeComboItem22
            // 
            this._fontSizeComboItem22.Text = "22";
            // 
            // _fontSizeComboItem24
            // 
            this._fontSizeComboItem24.Text = "24";
            // 
            // _fontSizeComboItem26
            // 
            this._fontSizeComboItem26.Text = "26";
            // 
            // _fontSizeComboItem28
            // 
            this._fontSizeComboItem28.Text = "28";
            // 
            // _fontSizeComboItem36
            // 
            this._fontSizeComboItem36.Text = "36";
            // 
            // _fontSizeComboItem48
            // 
            this._fontSizeComboItem48.Text = "48";
            // 
            // _fontSizeComboItem72
            // 
            this._fontSizeComboItem72.Text = "72";
            // 
            // _itemContainer18
            // 
            this._itemContainer18.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._itemContainer18.Name = "_itemContainer18";
            this._itemContainer18.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._fontSizeIncreaseButton,
            this._fontSizeDecreaseButton,
            this._clearFormattingButton});
            this._itemContainer18.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // _fontSizeIncreaseButton
            // 
            this._fontSizeIncreaseButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.FontSizeIncrease;
            this._fontSizeIncreaseButton.Name = "_fontSizeIncreaseButton";
            this._fontSizeIncreaseButton.Tooltip = "__Increase font size";
            this._fontSizeIncreaseButton.Click += new System.EventHandler(this.OnFontSizeIncreaseButtonClick);
            // 
            // _fontSizeDecreaseButton
            // 
            this._fontSizeDecreaseButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.FontSizeDecrease;
            this._fontSizeDecreaseButton.Name = "_fontSizeDecreaseButton";
            this._fontSizeDecreaseButton.Tooltip = "__Decrease font size";
            this._fontSizeDecreaseButton.Click += new System.EventHandler(this.OnFontSizeDecreaseButtonClick);
            // 
            // _clearFormattingButton
            // 
            this._clearFormattingButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.StyleDialog;
            this._clearFormattingButton.Name = "_clearFormattingButton";
            this._clearFormattingButton.Tooltip = "__Clear formatting";
            this._clearFormattingButton.Click += new System.EventHandler(this.OnClearFormattingClicked);
            // 
            // _itemContainer19
            // 
            this._itemContainer19.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._itemContainer19.Name = "_itemContainer19";
            this._itemContainer19.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._itemContainer10,
            this._itemContainer20});
            this._itemContainer19.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // _itemContainer10
            // 
            this._itemContainer10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._itemContainer10.Name = "_itemContainer10";
            this._itemContainer10.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._boldButton,
            this._italicButton,
            this._underlinedButton,
            this._strikeThroughButton,
            this._subIndexButton,
            this._superIndexButton});
            this._itemContainer10.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // _boldButton
            // 
            this._boldButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.Bold;
            this._boldButton.Name = "_boldButton";
            this._boldButton.Tooltip = "__Bold";
            this._boldButton.Click += new System.EventHandler(this.OnBoldButtonClick);
            // 
            // _italicButton
            // 
            this._italicButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.Italic;
            this._italicButton.Name = "_italicButton";
            this._italicButton.Tooltip = "__Italic";
            this._italicButton.Click += new System.EventHandler(this.OnItalicButtonClick);
            // 
            // _underlinedButton
            // 
            this._underlinedButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.Underline;
            this._underlinedButton.Name = "_underlinedButton";
            this._underlinedButton.Tooltip = "__Underline";
            this._underlinedButton.Click += new System.EventHandler(this.OnUnderlinedButtonClick);
            // 
            // _strikeThroughButton
            // 
            this._strikeThroughButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.Strikethrough;
            this._strikeThroughButton.Name = "_strikeThroughButton";
            this._strikeThroughButton.Tooltip = "__Strike Through";
            this._strikeThroughButton.Click += new System.EventHandler(this.OnStrikeThroughButtonClick);
            // 
            // _subIndexButton
            // 
            this._subIndexButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.Subscript;
            this._subIndexButton.Name = "_subIndexButton";
            this._subIndexButton.Tooltip = "__Sub index";
            this._subIndexButton.Click += new System.EventHandler(this.OnSubIndexButtonClick);
            // 
            // _superIndexButton
            // 
            this._superIndexButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.Superscript;
            this._superIndexButton.Name = "_superIndexButton";
            this._superIndexButton.Tooltip = "__Super index";
            this._superIndexButton.Click += new System.EventHandler(this.OnSuperIndexButtonClick);
            // 
            // _itemContainer20
            // 
            this._itemContainer20.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._itemContainer20.Name = "_itemContainer20";
            this._itemContainer20.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._fontBackgroundPickerDropDown,
            this._fontColorPickerDropDown});
            this._itemContainer20.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // _fontBackgroundPickerDropDown
            // 
            this._fontBackgroundPickerDropDown.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.HighlightColor;
            this._fontBackgroundPickerDropDown.Name = "_fontBackgroundPickerDropDown";
            this._fontBackgroundPickerDropDown.Tooltip = "__Background color";
            this._fontBackgroundPickerDropDown.Click += new System.EventHandler(this.OnFontBackgroundPickerClicked);
            this._fontBackgroundPickerDropDown.SelectedColorChanged += new System.EventHandler(this.OnFontBackgroundPickerDropDownSelectedColorChanged);
            // 
            // _fontColorPickerDropDown
            // 
            this._fontColorPickerDropDown.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.FontColor;
            this._fontColorPickerDropDown.Name = "_fontColorPickerDropDown";
            this._fontColorPickerDropDown.Tooltip = "__Foreground color";
            this._fontColorPickerDropDown.Click += new System.EventHandler(this.OnFontColorPickerClicked);
            this._fontColorPickerDropDown.SelectedColorChanged += new System.EventHandler(this.OnFontColorPickerDropDownSelectedColorChanged);
            // 
            // _clipboardRibbonBar
            // 
            this._clipboardRibbonBar.AutoOverflowEnabled = true;
            this._clipboardRibbonBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._clipboardRibbonBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._clipboardRibbonBar.ContainerControlProcessDialogKey = true;
            this._clipboardRibbonBar.Dock = System.Windows.Forms.DockStyle.Left;
            this._clipboardRibbonBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._pasteButton,
            this._itemContainer4});
            this._clipboardRibbonBar.Location = new System.Drawing.Point(0, 0);
            this._clipboardRibbonBar.Name = "_clipboardRibbonBar";
            this._clipboardRibbonBar.Size = new System.Drawing.Size(120, 112);
            this._clipboardRibbonBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this._clipboardRibbonBar.TabIndex = 0;
            this._clipboardRibbonBar.Tag = "7";
            this._clipboardRibbonBar.Text = "__Clipboard";
            this._clipboardRibbonBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._clipboardRibbonBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._clipboardRibbonBar.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // _pasteButton
            // 
            this._pasteButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._pasteButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.Paste;
            this._pasteButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this._pasteButton.Name = "_pasteButton";
            this._pasteButton.Tag = "8";
            this._pasteButton.Text = "__Paste";
            this._pasteButton.Click += new System.EventHandler(this.OnPasteButtonClick);
            // 
            // _itemContainer4
            // 
            this._itemContainer4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._itemContainer4.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this._itemContainer4.Name = "_itemContainer4";
            this._itemContainer4.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._cutButton,
            this._copyButton});
            this._itemContainer4.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // _cutButton
            // 
            this._cutButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._cutButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.Cut;
            this._cutButton.Name = "_cutButton";
            this._cutButton.Tag = "9";
            this._cutButton.Text = "__Cut";
            this._cutButton.Click += new System.EventHandler(this.OnCutButtonClick);
            // 
            // _copyButton
            // 
            this._copyButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._copyButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.Copy;
            this._copyButton.Name = "_copyButton";
            this._copyButton.Tag = "10";
            this._copyButton.Text = "__Copy";
            this._copyButton.Click += new System.EventHandler(this.OnCopyButtonClick);
            // 
            // _pageLayoutTabPanel
            // 
            this._pageLayoutTabPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this._pageLayoutTabPanel.Controls.Add(this._pageSetupRibbonBar);
            this._pageLayoutTabPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pageLayoutTabPanel.Location = new System.Drawing.Point(0, 56);
            this._pageLayoutTabPanel.Name = "_pageLayoutTabPanel";
            this._pageLayoutTabPanel.Padding = new System.Windows.Forms.Padding(3, 0, 3, 2);
            this._pageLayoutTabPanel.Size = new System.Drawing.Size(1055, 114);
            this._pageLayoutTabPanel.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._pageLayoutTabPanel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._pageLayoutTabPanel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._pageLayoutTabPanel.TabIndex = 3;
            this._pageLayoutTabPanel.Visible = false;
            // 
            // _pageSetupRibbonBar
            // 
            this._pageSetupRibbonBar.AutoOverflowEnabled = true;
            this._pageSetupRibbonBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._pageSetupRibbonBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._pageSetupRibbonBar.ContainerControlProcessDialogKey = true;
            this._pageSetupRibbonBar.Dock = System.Windows.Forms.DockStyle.Left;
            this._pageSetupRibbonBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._marginsAndPaperButton,
            this._orientationButtonItem,
            this._columnsButton,
            this._pageBordersButton,
            this.btnLabelsReport,
            this.btnRemoveLabelsReport});
            this._pageSetupRibbonBar.Location = new System.Drawing.Point(0, 0);
            this._pageSetupRibbonBar.Name = "_pageSetupRibbonBar";
            this._pageSetupRibbonBar.Size = new System.Drawing.Size(420, 112);
            this._pageSetupRibbonBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this._pageSetupRibbonBar.TabIndex = 0;
            this._pageSetupRibbonBar.Tag = "247";
            this._pageSetupRibbonBar.Text = "__Page Setup";
            this._pageSetupRibbonBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._pageSetupRibbonBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._pageSetupRibbonBar.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // _marginsAndPaperButton
            // 
            this._marginsAndPaperButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._marginsAndPaperButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.PageDialog;
            this._marginsAndPaperButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this._marginsAndPaperButton.Name = "_marginsAndPaperButton";
            this._marginsAndPaperButton.Tag = "248";
            this._marginsAndPaperButton.Text = "__Margins and Paper";
            this._marginsAndPaperButton.Click += new System.EventHandler(this.OnMarginsAndPaperButtonClick);
            // 
            // _orientationButtonItem
            // 
            this._orientationButtonItem.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._orientationButtonItem.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.PageOrientation;
            this._orientationButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this._orientationButtonItem.Name = "_orientationButtonItem";
            this._orientationButtonItem.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._portraitButtonItem,
            this._landscapeButtonItem});
            this._orientationButtonItem.Tag = "249";
            this._orientationButtonItem.Text = "__Orientation";
            this._orientationButtonItem.Click += new System.EventHandler(this.OnOrientationButtonItemClick);
            this._orientationButtonItem.AutoExpandOnClick = true;
            // 
            // _portraitButtonItem
            // 
            this._portraitButtonItem.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._portraitButtonItem.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.PageOrientationPortrait;
            this._portraitButtonItem.OptionGroup = "Orientation";
            this._portraitButtonItem.Name = "_portraitButtonItem";
            this._portraitButtonItem.Tag = "250";
            this._portraitButtonItem.Text = "__Portrait";
            this._portraitButtonItem.Click += new System.EventHandler(this.OnPortraitButtonItemClick);
            // 
            // _landscapeButtonItem
            // 
            this._landscapeButtonItem.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._landscapeButtonItem.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.PageOrientationLandscape;
            this._landscapeButtonItem.OptionGroup = "Orientation";
            this._landscapeButtonItem.Name = "_landscapeButtonItem";
            this._landscapeButtonItem.Tag = "251";
            this._landscapeButtonItem.Text = "__Landscape";
            this._landscapeButtonItem.Click += new System.EventHandler(this.OnLandscapeButtonItemClick);
            // 
            // _columnsButton
            // 
            this._columnsButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._columnsButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.PageColumnsTwo;
            this._columnsButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this._columnsButton.Name = "_columnsButton";
            this._columnsButton.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._oneColumnButtonItem,
            this._twoColumnsButtonItem,
            this._threeColumnsButtonItem,
            this._moreColumnsButtonItem});
            this._columnsButton.Tag = "36";
            this._columnsButton.Text = "__Columns";
            this._columnsButton.Click += new System.EventHandler(this.OnColumnsButtonClick);
            this._columnsButton.AutoExpandOnClick = true;
            // 
            // _oneColumnButtonItem
            // 
            this._oneColumnButtonItem.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._oneColumnButtonItem.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.PageColumnsOne;
            this._oneColumnButtonItem.OptionGroup = "Columns";
            this._oneColumnButtonItem.Name = "_oneColumnButtonItem";
            this._oneColumnButtonItem.Tag = "252";
            this._oneColumnButtonItem.Text = "__One Column";
            this._oneColumnButtonItem.Click += new System.EventHandler(this.OnOneColumnButtonItemClick);
            // 
            // _twoColumnsButtonItem
            // 
            this._twoColumnsButtonItem.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._twoColumnsButtonItem.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.PageColumnsTwo;
            this._twoColumnsButtonItem.OptionGroup = "Columns";
            this._twoColumnsButtonItem.Name = "_twoColumnsButtonItem";
            this._twoColumnsButtonItem.Tag = "253";
            this._twoColumnsButtonItem.Text = "__Two Columns";
            this._twoColumnsButtonItem.Click += new System.EventHandler(this.OnTwoColumnsButtonItemClick);
            // 
            // _threeColumnsButtonItem
            // 
            this._threeColumnsButtonItem.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._threeColumnsButtonItem.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.PageColumnsThree;
            this._threeColumnsButtonItem.OptionGroup = "Columns";
            this._threeColumnsButtonItem.Name = "_threeColumnsButtonItem";
            this._threeColumnsButtonItem.Tag = "254";
            this._threeColumnsButtonItem.Text = "__Three Columns";
            this._threeColumnsButtonItem.Click += new System.EventHandler(this.OnThreeColumnsButtonItemClick);
            // 
            // _moreColumnsButtonItem
            // 
            this._moreColumnsButtonItem.BeginGroup = true;
            this._moreColumnsButtonItem.Name = "_moreColumnsButtonItem";
            this._moreColumnsButtonItem.Tag = "255";
            this._moreColumnsButtonItem.Text = "__More Columns...";
            this._moreColumnsButtonItem.Click += new System.EventHandler(this.OnMoreColumnsButtonItemClick);
            // 
            // _pageBordersButton
            // 
            this._pageBordersButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._pageBordersButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.PageFrameDialog;
            this._pageBordersButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this._pageBordersButton.Name = "_pageBordersButton";
            this._pageBordersButton.Tag = "87";
            this._pageBordersButton.Text = "__Page Borders";
            this._pageBordersButton.Click += new System.EventHandler(this.OnPageBordersButtonClick);
            // 
            // btnLabelsReport
            // 
            this.btnLabelsReport.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnLabelsReport.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.TableDialog;
            this.btnLabelsReport.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnLabelsReport.BeginGroup = true;
            this.btnLabelsReport.Name = "btnLabelsReport";
            this.btnLabelsReport.Tag = "549";
            this.btnLabelsReport.Text = "__Labels report";
            this.btnLabelsReport.Click += new System.EventHandler(this.OnLabelsReportButtonClick);
            // 
            // btnRemoveLabelsReport
            // 
            this.btnRemoveLabelsReport.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnRemoveLabelsReport.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.DeleteTable;
            this.btnRemoveLabelsReport.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnRemoveLabelsReport.Name = "btnRemoveLabelsReport";
            this.btnRemoveLabelsReport.Tag = "270";
            this.btnRemoveLabelsReport.Text = "__Remove labels report";
            this.btnRemoveLabelsReport.Click += new System.EventHandler(this.OnRemoveLabelsReportButtonClick);
            this.btnRemoveLabelsReport.Enabled = false;
            // 
            // _codeEditorTabRibbonPanel
            // 
            this._codeEditorTabRibbonPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this._codeEditorTabRibbonPanel.Controls.Add(this._searchRibbonBarCodeEditor);
            this._codeEditorTabRibbonPanel.Controls.Add(this._indentRibbonBarCodeEditor);
            this._codeEditorTabRibbonPanel.Controls.Add(this._paragraphRibbonBarCodeEditor);
            this._codeEditorTabRibbonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._codeEditorTabRibbonPanel.Location = new System.Drawing.Point(0, 56);
            this._codeEditorTabRibbonPanel.Name = "_codeEditorTabRibbonPanel";
            this._codeEditorTabRibbonPanel.Padding = new System.Windows.Forms.Padding(3, 0, 3, 2);
            this._codeEditorTabRibbonPanel.Size = new System.Drawing.Size(1055, 114);
            this._codeEditorTabRibbonPanel.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._codeEditorTabRibbonPanel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._codeEditorTabRibbonPanel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._codeEditorTabRibbonPanel.TabIndex = 8;
            this._codeEditorTabRibbonPanel.Visible = false;
            // 
            // _paragraphRibbonBarCodeEditor
            // 
            this._paragraphRibbonBarCodeEditor.AutoOverflowEnabled = true;
            this._paragraphRibbonBarCodeEditor.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._paragraphRibbonBarCodeEditor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._paragraphRibbonBarCodeEditor.ContainerControlProcessDialogKey = true;
            this._paragraphRibbonBarCodeEditor.Dock = System.Windows.Forms.DockStyle.Left;
            this._paragraphRibbonBarCodeEditor.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._commentCodeButton,
            this._uncommentCodeButton,
            this._braceCodeButton});
            this._paragraphRibbonBarCodeEditor.Location = new System.Drawing.Point(0, 0);
            this._paragraphRibbonBarCodeEditor.Name = "_paragraphRibbonBarCodeEditor";
            this._paragraphRibbonBarCodeEditor.Size = new System.Drawing.Size(200, 112);
            this._paragraphRibbonBarCodeEditor.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this._paragraphRibbonBarCodeEditor.TabIndex = 0;
            this._paragraphRibbonBarCodeEditor.Tag = "5";
            this._paragraphRibbonBarCodeEditor.Text = "__Comment";
            this._paragraphRibbonBarCodeEditor.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._paragraphRibbonBarCodeEditor.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._paragraphRibbonBarCodeEditor.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // _commentCodeButton
            // 
            this._commentCodeButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._commentCodeButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.Minus;
            this._commentCodeButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this._commentCodeButton.Name = "_commentCodeButton";
            this._commentCodeButton.Tag = "713";
            this._commentCodeButton.Text = "__Comment";
            this._commentCodeButton.Click += new System.EventHandler(this.OnCommentButtonClick);
            // 
            // _uncommentCodeButton
            // 
            this._uncommentCodeButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._uncommentCodeButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.Plus;
            this._uncommentCodeButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this._uncommentCodeButton.Name = "_uncommentCodeButton";
            this._uncommentCodeButton.Tag = "714";
            this._uncommentCodeButton.Text = "__Uncomment";
            this._uncommentCodeButton.Click += new System.EventHandler(this.OnUncommentButtonClick);
            // 
            // _braceCodeButton
            // 
            this._braceCodeButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._braceCodeButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.FunctionTextField;
            this._braceCodeButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this._braceCodeButton.Name = "_braceCodeButton";
            this._braceCodeButton.Tag = "715";
            this._braceCodeButton.Text = "__Brace";
            this._braceCodeButton.Click += new System.EventHandler(this.OnBraceButtonClick);
            // 
            // _indentRibbonBarCodeEditor
            // 
            this._indentRibbonBarCodeEditor.AutoOverflowEnabled = true;
            this._indentRibbonBarCodeEditor.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._indentRibbonBarCodeEditor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._indentRibbonBarCodeEditor.ContainerControlProcessDialogKey = true;
            this._indentRibbonBarCodeEditor.Dock = System.Windows.Forms.DockStyle.Left;
            this._indentRibbonBarCodeEditor.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer11,
            this._autoIndentButtonCodeEditor});
            this._indentRibbonBarCodeEditor.Location = new System.Drawing.Point(200, 0);
            this._indentRibbonBarCodeEditor.Name = "_indentRibbonBarCodeEditor";
            this._indentRibbonBarCodeEditor.Size = new System.Drawing.Size(180, 112);
            this._indentRibbonBarCodeEditor.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this._indentRibbonBarCodeEditor.TabIndex = 1;
            this._indentRibbonBarCodeEditor.Tag = "711";
            this._indentRibbonBarCodeEditor.Text = "__Indent";
            this._indentRibbonBarCodeEditor.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._indentRibbonBarCodeEditor.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._indentRibbonBarCodeEditor.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // itemContainer11
            // 
            this.itemContainer11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer11.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer11.ItemSpacing = 10;
            this.itemContainer11.Name = "itemContainer11";
            this.itemContainer11.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._indentIncreaseButtonCodeEditor,
            this._indentDecreaseButtonCodeEditor});
            this.itemContainer11.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // _indentIncreaseButtonCodeEditor
            // 
            this._indentIncreaseButtonCodeEditor.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._indentIncreaseButtonCodeEditor.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.IndentIncrease;
            this._indentIncreaseButtonCodeEditor.Name = "_indentIncreaseButtonCodeEditor";
            this._indentIncreaseButtonCodeEditor.Tag = "425";
            this._indentIncreaseButtonCodeEditor.Text = "__Increase";
            this._indentIncreaseButtonCodeEditor.Click += new System.EventHandler(this.OnIndentIncreaseButtonSourceCodeClick);
            // 
            // _indentDecreaseButtonCodeEditor
            // 
            this._indentDecreaseButtonCodeEditor.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._indentDecreaseButtonCodeEditor.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.IndentDecrease;
            this._indentDecreaseButtonCodeEditor.Name = "_indentDecreaseButtonCodeEditor";
            this._indentDecreaseButtonCodeEditor.Tag = "426";
            this._indentDecreaseButtonCodeEditor.Text = "__Decrease";
            this._indentDecreaseButtonCodeEditor.Click += new System.EventHandler(this.OnIndentDecreaseButtonSourceCodeClick);
            // 
            // _autoIndentButtonCodeEditor
            // 
            this._autoIndentButtonCodeEditor.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._autoIndentButtonCodeEditor.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.TextFlow;
            this._autoIndentButtonCodeEditor.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this._autoIndentButtonCodeEditor.Name = "_autoIndentButtonCodeEditor";
            this._autoIndentButtonCodeEditor.Tag = "712";
            this._autoIndentButtonCodeEditor.Text = "__Auto indent";
            this._autoIndentButtonCodeEditor.Click += new System.EventHandler(this.OnIndentCodeButtonClick);
            // 
            // _searchRibbonBarCodeEditor
            // 
            this._searchRibbonBarCodeEditor.AutoOverflowEnabled = true;
            this._searchRibbonBarCodeEditor.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._searchRibbonBarCodeEditor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._searchRibbonBarCodeEditor.ContainerControlProcessDialogKey = true;
            this._searchRibbonBarCodeEditor.Dock = System.Windows.Forms.DockStyle.Left;
            this._searchRibbonBarCodeEditor.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer3});
            this._searchRibbonBarCodeEditor.Location = new System.Drawing.Point(380, 0);
            this._searchRibbonBarCodeEditor.Name = "_searchRibbonBarCodeEditor";
            this._searchRibbonBarCodeEditor.Size = new System.Drawing.Size(150, 112);
            this._searchRibbonBarCodeEditor.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this._searchRibbonBarCodeEditor.TabIndex = 2;
            this._searchRibbonBarCodeEditor.Tag = "710";
            this._searchRibbonBarCodeEditor.Text = "__Search and Replace";
            this._searchRibbonBarCodeEditor.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._searchRibbonBarCodeEditor.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        }
    }
}
