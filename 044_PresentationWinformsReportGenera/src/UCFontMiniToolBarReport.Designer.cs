namespace Presentation.Winforms.ReportGenerator
{
    partial class UCFontMiniToolBarReport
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCFontMiniToolBarReport));
            this._comboxBoxSize10 = new DevComponents.Editors.ComboItem();
            this._comboxBoxSize11 = new DevComponents.Editors.ComboItem();
            this._comboxBoxSize12 = new DevComponents.Editors.ComboItem();
            this._comboxBoxSize18 = new DevComponents.Editors.ComboItem();
            this._comboxBoxSize28 = new DevComponents.Editors.ComboItem();
            this._FontRibbonBar = new MiniRibbonToolBar();
            this._FontItemContainer = new DevComponents.DotNetBar.ItemContainer();
            this._FontAndSizeItemContainer = new DevComponents.DotNetBar.ItemContainer();
            this._FontComboBoxItemContainer = new DevComponents.DotNetBar.ItemContainer();
            this._FontComboBoxFont = new DevComponents.DotNetBar.ComboBoxItem();
            this._FontComboBoxSize = new DevComponents.DotNetBar.ComboBoxItem();
            this._comboxBoxSize1 = new DevComponents.Editors.ComboItem();
            this._comboxBoxSize2 = new DevComponents.Editors.ComboItem();
            this._comboxBoxSize3 = new DevComponents.Editors.ComboItem();
            this._comboxBoxSize4 = new DevComponents.Editors.ComboItem();
            this._comboxBoxSize5 = new DevComponents.Editors.ComboItem();
            this._comboxBoxSize6 = new DevComponents.Editors.ComboItem();
            this._comboxBoxSize7 = new DevComponents.Editors.ComboItem();
            this._comboxBoxSize8 = new DevComponents.Editors.ComboItem();
            this._comboxBoxSize9 = new DevComponents.Editors.ComboItem();
            this._comboxBoxSize14 = new DevComponents.Editors.ComboItem();
            this._comboxBoxSize16 = new DevComponents.Editors.ComboItem();
            this._comboxBoxSize20 = new DevComponents.Editors.ComboItem();
            this._comboxBoxSize22 = new DevComponents.Editors.ComboItem();
            this._comboxBoxSize24 = new DevComponents.Editors.ComboItem();
            this._comboxBoxSize26 = new DevComponents.Editors.ComboItem();
            this._comboxBoxSize36 = new DevComponents.Editors.ComboItem();
            this._comboxBoxSize48 = new DevComponents.Editors.ComboItem();
            this._comboxBoxSize72 = new DevComponents.Editors.ComboItem();
            this._FontButtonSizeItemContainer = new DevComponents.DotNetBar.ItemContainer();
            this._FontButtonIncrease = new DevComponents.DotNetBar.ButtonItem();
            this._FontButtonDecrease = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer1 = new DevComponents.DotNetBar.ItemContainer();
            this._FontListDialogButton = new DevComponents.DotNetBar.ButtonItem();
            this._FontListDialogGallery = new DevComponents.DotNetBar.GalleryContainer();
            this._FontOrderedList123Button = new DevComponents.DotNetBar.ButtonItem();
            this._FontOrderedListABCCapitalButton = new DevComponents.DotNetBar.ButtonItem();
            this._FontOrderedListABCLowerButton = new DevComponents.DotNetBar.ButtonItem();
            this._FontOrderedListICapitalButton = new DevComponents.DotNetBar.ButtonItem();
            this._FontOrderedListILowerButton = new DevComponents.DotNetBar.ButtonItem();
            this._FontFormatNumberedListsButton = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer4 = new DevComponents.DotNetBar.ItemContainer();
            this._FontStyleItemContainer = new DevComponents.DotNetBar.ItemContainer();
            this._FontBoldButton = new DevComponents.DotNetBar.ButtonItem();
            this._FontItalicButton = new DevComponents.DotNetBar.ButtonItem();
            this._FontUnderlineButton = new DevComponents.DotNetBar.ButtonItem();
            this._FontColorItemContainer = new DevComponents.DotNetBar.ItemContainer();
            this._FontColorHighLightPicker = new DevComponents.DotNetBar.ColorPickerDropDown();
            this._FontColorPicker = new DevComponents.DotNetBar.ColorPickerDropDown();
            this._FontAlignementTextItemContainer = new DevComponents.DotNetBar.ItemContainer();
            this._FontCenterAlignement = new DevComponents.DotNetBar.ButtonItem();
            this._FontFormatItemContainer = new DevComponents.DotNetBar.ItemContainer();
            this._FontRemoveFormatButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this._FontListItemContainer = new DevComponents.DotNetBar.ItemContainer();
            this._FontListBulletButton = new DevComponents.DotNetBar.ButtonItem();
            this._FontListBulletGallery = new DevComponents.DotNetBar.GalleryContainer();
            this._FontListDiscButton = new DevComponents.DotNetBar.ButtonItem();
            this._FontListDashButton = new DevComponents.DotNetBar.ButtonItem();
            this._FontListAsteriskButton = new DevComponents.DotNetBar.ButtonItem();
            this._FontListDiamondButton = new DevComponents.DotNetBar.ButtonItem();
            this._FontListArrowButton = new DevComponents.DotNetBar.ButtonItem();
            this._FontFormatBulletsButton = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer2 = new DevComponents.DotNetBar.ItemContainer();
            this._FontCharacterSettingsButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this._FontParagraphSettingsButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this.SuspendLayout();
            // 
            // _comboxBoxSize10
            // 
            this._comboxBoxSize10.Text = "10";
            // 
            // _comboxBoxSize11
            // 
            this._comboxBoxSize11.Text = "11";
            // 
            // _comboxBoxSize12
            // 
            this._comboxBoxSize12.Text = "12";
            // 
            // _comboxBoxSize18
            // 
            this._comboxBoxSize18.Text = "18";
            // 
            // _comboxBoxSize28
            // 
            this._comboxBoxSize28.Text = "28";
            // 
            // _FontRibbonBar
            // 
            this._FontRibbonBar.AutoOverflowEnabled = false;
            this._FontRibbonBar.AutoSizeIncludesTitle = true;
            this._FontRibbonBar.BackColor = System.Drawing.SystemColors.Window;
            this._FontRibbonBar.BackgroundHoverEnabled = false;
            this._FontRibbonBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._FontRibbonBar.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this._FontRibbonBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._FontRibbonBar.ContainerControlProcessDialogKey = true;
            this._FontRibbonBar.DragDropSupport = true;
            this._FontRibbonBar.ForeColor = System.Drawing.Color.Black;
            this._FontRibbonBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._FontItemContainer,
            this.itemContainer2});
            this._FontRibbonBar.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this._FontRibbonBar.Location = new System.Drawing.Point(0, 0);
            this._FontRibbonBar.Name = "_FontRibbonBar";
            this._FontRibbonBar.Size = new System.Drawing.Size(306, 52);
            this._FontRibbonBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this._FontRibbonBar.TabIndex = 3;
            this._FontRibbonBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._FontRibbonBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._FontRibbonBar.TitleVisible = false;
            // 
            // _FontItemContainer
            // 
            this._FontItemContainer.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this._FontItemContainer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._FontItemContainer.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this._FontItemContainer.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this._FontItemContainer.Name = "_FontItemContainer";
            this._FontItemContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._FontAndSizeItemContainer,
            this.itemContainer4});
            this._FontItemContainer.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._FontItemContainer.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // _FontAndSizeItemContainer
            // 
            this._FontAndSizeItemContainer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._FontAndSizeItemContainer.Name = "_FontAndSizeItemContainer";
            this._FontAndSizeItemContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._FontComboBoxItemContainer,
            this._FontButtonSizeItemContainer,
            this.itemContainer1});
            this._FontAndSizeItemContainer.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // _FontComboBoxItemContainer
            // 
            this._FontComboBoxItemContainer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._FontComboBoxItemContainer.Name = "_FontComboBoxItemContainer";
            this._FontComboBoxItemContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._FontComboBoxFont,
            this._FontComboBoxSize});
            this._FontComboBoxItemContainer.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // _FontComboBoxFont
            // 
            this._FontComboBoxFont.ComboWidth = 115;
            this._FontComboBoxFont.DropDownHeight = 115;
            this._FontComboBoxFont.DropDownWidth = 242;
            this._FontComboBoxFont.FontCombo = true;
            this._FontComboBoxFont.Name = "_FontComboBoxFont";
            this._FontComboBoxFont.Tooltip = "__Font name";
            this._FontComboBoxFont.SelectedIndexChanged += new System.EventHandler(this.OnFontNameComboBoxSelectedIndexChanged);
            // 
            // _FontComboBoxSize
            // 
            this._FontComboBoxSize.ComboWidth = 46;
            this._FontComboBoxSize.DropDownHeight = 106;
            this._FontComboBoxSize.DropDownWidth = 46;
            this._FontComboBoxSize.Items.AddRange(new object[] {
            this._comboxBoxSize1,
            this._comboxBoxSize2,
            this._comboxBoxSize3,
            this._comboxBoxSize4,
            this._comboxBoxSize5,
            this._comboxBoxSize6,
            this._comboxBoxSize7,
            this._comboxBoxSize8,
            this._comboxBoxSize9,
            this._comboxBoxSize10,
            this._comboxBoxSize11,
            this._comboxBoxSize12,
            this._comboxBoxSize14,
            this._comboxBoxSize16,
            this._comboxBoxSize18,
            this._comboxBoxSize20,
            this._comboxBoxSize22,
            this._comboxBoxSize24,
            this._comboxBoxSize26,
            this._comboxBoxSize28,
            this._comboxBoxSize36,
            this._comboxBoxSize48,
            this._comboxBoxSize72});
            this._FontComboBoxSize.Name = "_FontComboBoxSize";
            this._FontComboBoxSize.Tooltip = "__Font size";
            this._FontComboBoxSize.TextChanged += new System.EventHandler(this.OnFontSizeComboBoxTextChanged);
            // 
            // _comboxBoxSize1
            // 
            this._comboxBoxSize1.Text = "1";
            // 
            // _comboxBoxSize2
            // 
            this._comboxBoxSize2.Text = "2";
            // 
            // _comboxBoxSize3
            // 
            this._comboxBoxSize3.Text = "3";
            // 
            // _comboxBoxSize4
            // 
            this._comboxBoxSize4.Text = "4";
            // 
            // _comboxBoxSize5
            // 
            this._comboxBoxSize5.Text = "5";
            // 
            // _comboxBoxSize6
            // 
            this._comboxBoxSize6.Text = "6";
            // 
            // _comboxBoxSize7
            // 
            this._comboxBoxSize7.Text = "7";
            // 
            // _comboxBoxSize8
            // 
            this._comboxBoxSize8.Text = "8";
            // 
            // _comboxBoxSize9
            // 
            this._comboxBoxSize9.Text = "9";
            // 
            // _comboxBoxSize14
            // 
            this._comboxBoxSize14.Text = "14";
            // 
            // _comboxBoxSize16
            // 
            this._comboxBoxSize16.Text = "16";
            // 
            // _comboxBoxSize20
            // 
            this._comboxBoxSize20.Text = "20";
            // 
            // _comboxBoxSize22
            // 
            this._comboxBoxSize22.Text = "22";
            // 
            // _comboxBoxSize24
            // 
            this._comboxBoxSize24.Text = "24";
            // 
            // _comboxBoxSize26
            // 
            this._comboxBoxSize26.Text = "26";
            // 
            // _comboxBoxSize36
            // 
            this._comboxBoxSize36.Text = "36";
            // 
            // _comboxBoxSize48
            // 
            this._comboxBoxSize48.Text = "48";
            // 
            // _comboxBoxSize72
            // 
            this._comboxBoxSize72.Text = "72";
            // 
            // _FontButtonSizeItemContainer
            // 
            this._FontButtonSizeItemContainer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._FontButtonSizeItemContainer.Name = "_FontButtonSizeItemContainer";
            this._FontButtonSizeItemContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._FontButtonIncrease,
            this._FontButtonDecrease});
            this._FontButtonSizeItemContainer.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // _FontButtonIncrease
            // 
            this._FontButtonIncrease.Image = ((System.Drawing.Image)(resources.GetObject("_FontButtonIncrease.Image")));
            this._FontButtonIncrease.Name = "_FontButtonIncrease";
            this._FontButtonIncrease.Tooltip = "__Increase font size";
            this._FontButtonIncrease.Click += new System.EventHandler(this.OnFontSizeIncreaseButtonClick);
            // 
            // _FontButtonDecrease
            // 
            this._FontButtonDecrease.Image = ((System.Drawing.Image)(resources.GetObject("_FontButtonDecrease.Image")));
            this._FontButtonDecrease.Name = "_FontButtonDecrease";
            this._FontButtonDecrease.Tooltip = "__Decrease font size";
            this._FontButtonDecrease.Click += new System.EventHandler(this.OnFontSizeDecreaseButtonClick);
            // 
            // itemContainer1
            // 
            this.itemContainer1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer1.Name = "itemContainer1";
            this.itemContainer1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._FontListDialogButton});
            this.itemContainer1.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // _FontListDialogButton
            // 
            this._FontListDialogButton.Image = ((System.Drawing.Image)(resources.GetObject("_FontListDialogButton.Image")));
            this._FontListDialogButton.Name = "_FontListDialogButton";
            this._FontListDialogButton.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._FontListDialogGallery,
            this._FontFormatNumberedListsButton});
            this._FontListDialogButton.Tooltip = "__Ordered list";
            this._FontListDialogButton.Click += new System.EventHandler(this.OnOrderedListButtonClick);
            // 
            // _FontListDialogGallery
            // 
            this._FontListDialogGallery.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._FontListDialogGallery.EnableGalleryPopup = false;
            this._FontListDialogGallery.MinimumSize = new System.Drawing.Size(350, 200);
            this._FontListDialogGallery.Name = "_FontListDialogGallery";
            this._FontListDialogGallery.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._FontOrderedList123Button,
            this._FontOrderedListABCCapitalButton,
            this._FontOrderedListABCLowerButton,
            this._FontOrderedListICapitalButton,
            this._FontOrderedListILowerButton});
            this._FontListDialogGallery.Text = "galleryContainer1";
            this._FontListDialogGallery.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // _FontOrderedList123Button
            // 
            this._FontOrderedList123Button.Image = ((System.Drawing.Image)(resources.GetObject("_FontOrderedList123Button.Image")));
            this._FontOrderedList123Button.Name = "_FontOrderedList123Button";
            this._FontOrderedList123Button.Click += new System.EventHandler(this.OnList123ButtonClick);
            // 
            // _FontOrderedListABCCapitalButton
            // 
            this._FontOrderedListABCCapitalButton.Image = ((System.Drawing.Image)(resources.GetObject("_FontOrderedListABCCapitalButton.Image")));
            this._FontOrderedListABCCapitalButton.Name = "_FontOrderedListABCCapitalButton";
            this._FontOrderedListABCCapitalButton.Click += new System.EventHandler(this.OnListABCCapitalButtonClick);
            // 
            // _FontOrderedListABCLowerButton
            // 
            this._FontOrderedListABCLowerButton.Image = ((System.Drawing.Image)(resources.GetObject("_FontOrderedListABCLowerButton.Image")));
            this._FontOrderedListABCLowerButton.Name = "_FontOrderedListABCLowerButton";
            this._FontOrderedListABCLowerButton.Click += new System.EventHandler(this.OnListABCLowerButtonClick);
            // 
            // _FontOrderedListICapitalButton
            // 
            this._FontOrderedListICapitalButton.Image = ((System.Drawing.Image)(resources.GetObject("_FontOrderedListICapitalButton.Image")));
            this._FontOrderedListICapitalButton.Name = "_FontOrderedListICapitalButton";
            this._FontOrderedListICapitalButton.Click += new System.EventHandler(this.OnListICaptitalButtonClick);
            // 
            // _FontOrderedListILowerButton
            // 
            this._FontOrderedListILowerButton.Image = ((System.Drawing.Image)(resources.GetObject("_FontOrderedListILowerButton.Image")));
            this._FontOrderedListILowerButton.Name = "_FontOrderedListILowerButton";
            this._FontOrderedListILowerButton.Click += new System.EventHandler(this.OnListILowerButtonClick);
            // 
            // _FontFormatNumberedListsButton
            // 
            this._FontFormatNumberedListsButton.Image = ((System.Drawing.Image)(resources.GetObject("_FontFormatNumberedListsButton.Image")));
            this._FontFormatNumberedListsButton.Name = "_FontFormatNumberedListsButton";
            this._FontFormatNumberedListsButton.Text = "__Format numbered lists...";
            this._FontFormatNumberedListsButton.Click += new System.EventHandler(this.OnFormatNumberedListsButtonClick);
            // 
            // itemContainer4
            // 
            this.itemContainer4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer4.Name = "itemContainer4";
            this.itemContainer4.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._FontStyleItemContainer,
            this._FontColorItemContainer,
            this._FontAlignementTextItemContainer,
            this._FontFormatItemContainer,
            this._FontListItemContainer});
            this.itemContainer4.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // _FontStyleItemContainer
            // 
            this._FontStyleItemContainer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._FontStyleItemContainer.Name = "_FontStyleItemContainer";
            this._FontStyleItemContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._FontBoldButton,
            this._FontItalicButton,
            this._FontUnderlineButton});
            this._FontStyleItemContainer.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // _FontBoldButton
            // 
            this._FontBoldButton.Image = ((System.Drawing.Image)(resources.GetObject("_FontBoldButton.Image")));
            this._FontBoldButton.Name = "_FontBoldButton";
            this._FontBoldButton.Tooltip = "__Bold";
            this._FontBoldButton.Click += new System.EventHandler(this.OnBoldButtonClick);
            // 
            // _FontItalicButton
            // 
            this._FontItalicButton.Image = ((System.Drawing.Image)(resources.GetObject("_FontItalicButton.Image")));
            this._FontItalicButton.Name = "_FontItalicButton";
            this._FontItalicButton.Tooltip = "__Italic";
            this._FontItalicButton.Click += new System.EventHandler(this.OnItalicButtonClick);
            // 
            // _FontUnderlineButton
            // 
            this._FontUnderlineButton.Image = ((System.Drawing.Image)(resources.GetObject("_FontUnderlineButton.Image")));
            this._FontUnderlineButton.Name = "_FontUnderlineButton";
            this._FontUnderlineButton.Tooltip = "__Underline";
            this._FontUnderlineButton.Click += new System.EventHandler(this.OnUnderlinedButtonClick);
            // 
            // _FontColorItemContainer
            // 
            this._FontColorItemContainer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._FontColorItemContainer.Name = "_FontColorItemContainer";
            this._FontColorItemContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._FontColorHighLightPicker,
            this._FontColorPicker});
            this._FontColorItemContainer.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // _FontColorHighLightPicker
            // 
            this._FontColorHighLightPicker.Image = ((System.Drawing.Image)(resources.GetObject("_FontColorHighLightPicker.Image")));
            this._FontColorHighLightPicker.Name = "_FontColorHighLightPicker";
            this._FontColorHighLightPicker.Tooltip = "__Background color";
            this._FontColorHighLightPicker.SelectedColorChanged += new System.EventHandler(this.OnFontBackgroundPickerDropDownSelectedColorChanged);
            this._FontColorHighLightPicker.Click += new System.EventHandler(this.OnFontBackgroundPickerClicked);
            // 
            // _FontColorPicker
            // 
            this._FontColorPicker.Image = ((System.Drawing.Image)(resources.GetObject("_FontColorPicker.Image")));
            this._FontColorPicker.Name = "_FontColorPicker";
            this._FontColorPicker.Tooltip = "__Foreground color";
            this._FontColorPicker.SelectedColorChanged += new System.EventHandler(this.OnFontColorPickerDropDownSelectedColorChanged);
            this._FontColorPicker.Click += new System.EventHandler(this.OnFontColorPickerClicked);
            // 
            // _FontAlignementTextItemContainer
            // 
            this._FontAlignementTextItemContainer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._FontAlignementTextItemContainer.Name = "_FontAlignementTextItemContainer";
            this._FontAlignementTextItemContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._FontCenterAlignement});
            this._FontAlignementTextItemContainer.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // _FontCenterAlignement
            // 
            this._FontCenterAlignement.Image = ((System.Drawing.Image)(resources.GetObject("_FontCenterAlignement.Image")));
            this._FontCenterAlignement.Name = "_FontCenterAlignement";
            this._FontCenterAlignement.Tooltip = "__Center align";
            this._FontCenterAlignement.Click += new System.EventHandler(this.OnCenterAlignButtonClick);
            // 
            // _FontFormatItemContainer
            // 
            this._FontFormatItemContainer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._FontFormatItemContainer.Name = "_FontFormatItemContainer";
            this._FontFormatItemContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._FontRemoveFormatButtonItem});
            this._FontFormatItemContainer.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // _FontRemoveFormatButtonItem
            // 
            this._FontRemoveFormatButtonItem.Image = ((System.Drawing.Image)(resources.GetObject("_FontRemoveFormatButtonItem.Image")));
            this._FontRemoveFormatButtonItem.Name = "_FontRemoveFormatButtonItem";
            this._FontRemoveFormatButtonItem.Tooltip = "__Clear formatting";
            this._FontRemoveFormatButtonItem.Click += new System.EventHandler(this.OnClearFormattingClicked);
            // 
            // _FontListItemContainer
            // 
            this._FontListItemContainer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._FontListItemContainer.Name = "_FontListItemContainer";
            this._FontListItemContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._FontListBulletButton});
            this._FontListItemContainer.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // _FontListBulletButton
            // 
            this._FontListBulletButton.Image = ((System.Drawing.Image)(resources.GetObject("_FontListBulletButton.Image")));
            this._FontListBulletButton.Name = "_FontListBulletButton";
            this._FontListBulletButton.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._FontListBulletGallery,
            this._FontFormatBulletsButton});
            this._FontListBulletButton.Tooltip = "__Unordered list";
            this._FontListBulletButton.Click += new System.EventHandler(this.OnUnorderedListButtonClick);
            // 
            // _FontListBulletGallery
            // 
            this._FontListBulletGallery.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._FontListBulletGallery.EnableGalleryPopup = false;
            this._FontListBulletGallery.MinimumSize = new System.Drawing.Size(250, 125);
            this._FontListBulletGallery.Name = "_FontListBulletGallery";
            this._FontListBulletGallery.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._FontListDiscButton,
            this._FontListDashButton,
            this._FontListAsteriskButton,
            this._FontListDiamondButton,
            this._FontListArrowButton});
            this._FontListBulletGallery.Text = "galleryContainer1";
            this._FontListBulletGallery.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // _FontListDiscButton
            // 
            this._FontListDiscButton.Image = ((System.Drawing.Image)(resources.GetObject("_FontListDiscButton.Image")));
            this._FontListDiscButton.Name = "_FontListDiscButton";
            this._FontListDiscButton.Click += new System.EventHandler(this.OnBulletDiscButtonClick);
            // 
            // _FontListDashButton
            // 
            this._FontListDashButton.Image = ((System.Drawing.Image)(resources.GetObject("_FontListDashButton.Image")));
            this._FontListDashButton.Name = "_FontListDashButton";
            this._FontListDashButton.Click += new System.EventHandler(this.OnBulletDashButtonClick);
            // 
            // _FontListAsteriskButton
            // 
            this._FontListAsteriskButton.AutoCollapseOnClick = false;
            this._FontListAsteriskButton.Image = ((System.Drawing.Image)(resources.GetObject("_FontListAsteriskButton.Image")));
            this._FontListAsteriskButton.Name = "_FontListAsteriskButton";
            this._FontListAsteriskButton.Click += new System.EventHandler(this.OnBulletAsteriskButtonClick);
            // 
            // _FontListDiamondButton
            // 
            this._FontListDiamondButton.Image = ((System.Drawing.Image)(resources.GetObject("_FontListDiamondButton.Image")));
            this._FontListDiamondButton.Name = "_FontListDiamondButton";
            this._FontListDiamondButton.Click += new System.EventHandler(this.OnBulletDiamondButtonClick);
            // 
            // _FontListArrowButton
            // 
            this._FontListArrowButton.Image = ((System.Drawing.Image)(resources.GetObject("_FontListArrowButton.Image")));
            this._FontListArrowButton.Name = "_FontListArrowButton";
            this._FontListArrowButton.Click += new System.EventHandler(this.OnBulletArrowButtonClick);
            // 
            // _FontFormatBulletsButton
            // 
            this._FontFormatBulletsButton.Image = ((System.Drawing.Image)(resources.GetObject("_FontFormatBulletsButton.Image")));
            this._FontFormatBulletsButton.Name = "_FontFormatBulletsButton";
            this._FontFormatBulletsButton.Text = "__Format bullets...";
            this._FontFormatBulletsButton.Click += new System.EventHandler(this.OnFormatBulletsButtonClick);
            // 
            // itemContainer2
            // 
            this.itemContainer2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer2.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer2.Name = "itemContainer2";
            this.itemContainer2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._FontCharacterSettingsButtonItem,
            this._FontParagraphSettingsButtonItem});
            this.itemContainer2.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // _FontCharacterSettingsButtonItem
            // 
            this._FontCharacterSettingsButtonItem.Image = ((System.Drawing.Image)(resources.GetObject("_FontCharacterSettingsButtonItem.Image")));
            this._FontCharacterSettingsButtonItem.Name = "_FontCharacterSettingsButtonItem";
            this._FontCharacterSettingsButtonItem.Tooltip = "__Font settings";
            this._FontCharacterSettingsButtonItem.Click += new System.EventHandler(this.OnCharacterSettingsButtonClick);
            // 
            // _FontParagraphSettingsButtonItem
            // 
            this._FontParagraphSettingsButtonItem.Image = ((System.Drawing.Image)(resources.GetObject("_FontParagraphSettingsButtonItem.Image")));
            this._FontParagraphSettingsButtonItem.Name = "_FontParagraphSettingsButtonItem";
            this._FontParagraphSettingsButtonItem.Tooltip = "__Paragraph settings";
            this._FontParagraphSettingsButtonItem.Click += new System.EventHandler(this.OnParagraphSettingsButtonClick);
            // 
            // UCFontMiniToolBarReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._FontRibbonBar);
            this.Name = "UCFontMiniToolBarReport";
            this.Size = new System.Drawing.Size(309, 55);
            this.ResumeLayout(false);
        }

        #endregion

        private MiniRibbonToolBar _FontRibbonBar;
        private DevComponents.DotNetBar.ItemContainer _FontItemContainer;
        private DevComponents.DotNetBar.ComboBoxItem _FontComboBoxFont;
        private DevComponents.DotNetBar.ComboBoxItem _FontComboBoxSize;
        private DevComponents.DotNetBar.ButtonItem _FontButtonIncrease;
        private DevComponents.DotNetBar.ButtonItem _FontButtonDecrease;
        private DevComponents.DotNetBar.ButtonItem _FontRemoveFormatButtonItem;
        private DevComponents.DotNetBar.ItemContainer _FontStyleItemContainer;
        private DevComponents.DotNetBar.ButtonItem _FontBoldButton;
        private DevComponents.DotNetBar.ButtonItem _FontItalicButton;
        private DevComponents.DotNetBar.ButtonItem _FontUnderlineButton;
        private DevComponents.DotNetBar.ItemContainer _FontColorItemContainer;
        private DevComponents.DotNetBar.ColorPickerDropDown _FontColorPicker;
        private DevComponents.DotNetBar.ItemContainer _FontAlignementTextItemContainer;
        private DevComponents.DotNetBar.ButtonItem _FontCenterAlignement;
        private DevComponents.DotNetBar.ItemContainer _FontListItemContainer;
        private DevComponents.DotNetBar.ButtonItem _FontListBulletButton;
        private DevComponents.DotNetBar.GalleryContainer _FontListBulletGallery;
        private DevComponents.DotNetBar.ButtonItem _FontListDiscButton;
        private DevComponents.DotNetBar.ButtonItem _FontListDashButton;
        private DevComponents.DotNetBar.ButtonItem _FontListAsteriskButton;
        private DevComponents.DotNetBar.ButtonItem _FontListDiamondButton;
        private DevComponents.DotNetBar.ButtonItem _FontListArrowButton;
        private DevComponents.DotNetBar.ButtonItem _FontFormatBulletsButton;
        private DevComponents.DotNetBar.ButtonItem _FontListDialogButton;
        private DevComponents.DotNetBar.GalleryContainer _FontListDialogGallery;
        private DevComponents.DotNetBar.ButtonItem _FontOrderedList123Button;
        private DevComponents.DotNetBar.ButtonItem _FontOrderedListABCCapitalButton;
        private DevComponents.DotNetBar.ButtonItem _FontOrderedListABCLowerButton;
        private DevComponents.DotNetBar.ButtonItem _FontOrderedListICapitalButton;
        private DevComponents.DotNetBar.ButtonItem _FontOrderedListILowerButton;
        private DevComponents.DotNetBar.ButtonItem _FontFormatNumberedListsButton;
        private DevComponents.DotNetBar.ItemContainer _FontAndSizeItemContainer;
        private DevComponents.DotNetBar.ItemContainer _FontComboBoxItemContainer;
        private DevComponents.DotNetBar.ItemContainer _FontButtonSizeItemContainer;
        private DevComponents.DotNetBar.ItemContainer itemContainer4;
        private DevComponents.DotNetBar.ItemContainer _FontFormatItemContainer;
        private DevComponents.Editors.ComboItem _comboxBoxSize10;
        private DevComponents.Editors.ComboItem _comboxBoxSize11;
        private DevComponents.Editors.ComboItem _comboxBoxSize12;
        private DevComponents.Editors.ComboItem _comboxBoxSize18;
        private DevComponents.Editors.ComboItem _comboxBoxSize28;
        private DevComponents.DotNetBar.ItemContainer itemContainer1;
        private DevComponents.DotNetBar.ButtonItem _FontCharacterSettingsButtonItem;
        private DevComponents.DotNetBar.ButtonItem _FontParagraphSettingsButtonItem;
        private DevComponents.DotNetBar.ItemContainer itemContainer2;
        private DevComponents.Editors.ComboItem _comboxBoxSize1;
        private DevComponents.Editors.ComboItem _comboxBoxSize2;
        private DevComponents.Editors.ComboItem _comboxBoxSize3;
        private DevComponents.Editors.ComboItem _comboxBoxSize4;
        private DevComponents.Editors.ComboItem _comboxBoxSize5;
        private DevComponents.Editors.ComboItem _comboxBoxSize6;
        private DevComponents.Editors.ComboItem _comboxBoxSize7;
        private DevComponents.Editors.ComboItem _comboxBoxSize8;
        private DevComponents.Editors.ComboItem _comboxBoxSize9;
        private DevComponents.Editors.ComboItem _comboxBoxSize14;
        private DevComponents.Editors.ComboItem _comboxBoxSize16;
        private DevComponents.Editors.ComboItem _comboxBoxSize20;
        private DevComponents.Editors.ComboItem _comboxBoxSize22;
        private DevComponents.Editors.ComboItem _comboxBoxSize24;
        private DevComponents.Editors.ComboItem _comboxBoxSize26;
        private DevComponents.Editors.ComboItem _comboxBoxSize36;
        private DevComponents.Editors.ComboItem _comboxBoxSize48;
        private DevComponents.Editors.ComboItem _comboxBoxSize72;
        private DevComponents.DotNetBar.ColorPickerDropDown _FontColorHighLightPicker;
    }
}
