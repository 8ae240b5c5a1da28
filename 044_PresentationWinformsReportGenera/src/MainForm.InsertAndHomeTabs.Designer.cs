using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using TXTextControl;
using Image = System.Drawing.Image;
using Kernel.dotnet.ReportGenerator;

namespace Presentation.Winforms.ReportGenerator
{
    /// <summary>
    /// The main form of the application.
    /// </summary>
    public partial class MainForm : DevComponents.DotNetBar.Office2007RibbonForm
    {
        /// <summary>
        /// Bars dock left, so reversing their Controls.Add order gives their left-to-right screen
        /// order.
        /// </summary>
        void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));

            //
            // rbInlineScripts
            // 
            this.rbInlineScripts.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbInlineScripts.DragDropSupport = true;
            this.rbInlineScripts.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnInsertInlineScript,
            this.btnRemoveInlineScript});            
            this.rbInlineScripts.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.rbInlineScripts.Location = new System.Drawing.Point(655, 0);
            this.rbInlineScripts.Name = "rbInlineScripts";
            this.rbInlineScripts.Size = new System.Drawing.Size(117, 112);
            this.rbInlineScripts.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.rbInlineScripts.TabIndex = 9;
            this.rbInlineScripts.Tag = "745";
            this.rbInlineScripts.Text = "__Inline Scripts";
            this.rbInlineScripts.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbInlineScripts.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btnInsertInlineScript
            //            
            this.btnInsertInlineScript.Image = ((Image)(resources.GetObject("btnInsertInlineScript.Image")));
            this.btnInsertInlineScript.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnInsertInlineScript.Name = "btnInsertInlineScript";
            this.btnInsertInlineScript.SubItemsExpandWidth = 14;
            this.btnInsertInlineScript.Tag = "13";
            this.btnInsertInlineScript.Text = "__Insert";
            this.btnInsertInlineScript.Click += new EventHandler(evInsertInlineScript);
            // 
            // btnRemoveInlineScript
            // 
            this.btnRemoveInlineScript.Image = ((Image)(resources.GetObject("btnRemoveInlineScript.Image")));
            this.btnRemoveInlineScript.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnRemoveInlineScript.Name = "btnRemoveInlineScript";
            this.btnRemoveInlineScript.SubItemsExpandWidth = 14;
            this.btnRemoveInlineScript.Tag = "270";
            this.btnRemoveInlineScript.Text = "__Remove";
            this.btnRemoveInlineScript.Click += new EventHandler(evRemoveInlineScript);
            // 
            // _symbolsRibbonBar
            // 
            this._symbolsRibbonBar.AutoOverflowEnabled = true;
            // 
            // 
            // 
            this._symbolsRibbonBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this._symbolsRibbonBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._symbolsRibbonBar.ContainerControlProcessDialogKey = true;
            this._symbolsRibbonBar.Dock = System.Windows.Forms.DockStyle.Left;
            this._symbolsRibbonBar.DragDropSupport = true;
            this._symbolsRibbonBar.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this._symbolsRibbonBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._insertSymbolButton});
            this._symbolsRibbonBar.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this._symbolsRibbonBar.Location = new System.Drawing.Point(592, 0);
            this._symbolsRibbonBar.Name = "_symbolsRibbonBar";
            this._symbolsRibbonBar.Size = new System.Drawing.Size(63, 112);
            this._symbolsRibbonBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this._symbolsRibbonBar.TabIndex = 7;
            this._symbolsRibbonBar.Tag = "262";
            this._symbolsRibbonBar.Text = "__Symbols";
            // 
            // 
            // 
            this._symbolsRibbonBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._symbolsRibbonBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // _insertSymbolButton
            // 
            this._insertSymbolButton.AutoExpandOnClick = true;
            this._insertSymbolButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._insertSymbolButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.InsertSymbol;
            this._insertSymbolButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this._insertSymbolButton.Name = "_insertSymbolButton";
            this._insertSymbolButton.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._symbolGalleryContainer});
            this._insertSymbolButton.SubItemsExpandWidth = 14;
            this._insertSymbolButton.Tag = "263";
            this._insertSymbolButton.Text = "__Symbol";
            this._insertSymbolButton.Click += new System.EventHandler(this.OnInsertSymbolButtonClick);
            // 
            // 
            // 
            this._symbolGalleryContainer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._symbolGalleryContainer.MinimumSize = new System.Drawing.Size(120, 70);
            this._symbolGalleryContainer.Name = "_symbolGalleryContainer";
            this._symbolGalleryContainer.Text = "_symbolGalleryContainer";
            // 
            // 
            // 
            this._symbolGalleryContainer.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // _textRibbonBar
            // 
            this._textRibbonBar.AutoOverflowEnabled = true;
            // 
            // 
            // 
            this._textRibbonBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this._textRibbonBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._textRibbonBar.ContainerControlProcessDialogKey = true;
            this._textRibbonBar.Dock = System.Windows.Forms.DockStyle.Left;
            this._textRibbonBar.DragDropSupport = true;
            this._textRibbonBar.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this._textRibbonBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._textFrameButton});
            this._textRibbonBar.ItemSpacing = 10;
            this._textRibbonBar.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this._textRibbonBar.Location = new System.Drawing.Point(542, 0);
            this._textRibbonBar.Name = "_textRibbonBar";
            this._textRibbonBar.Size = new System.Drawing.Size(50, 112);
            this._textRibbonBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this._textRibbonBar.TabIndex = 5;
            this._textRibbonBar.Tag = "11";
            this._textRibbonBar.Text = "__Text";
            // 
            // 
            // 
            this._textRibbonBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._textRibbonBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // _textFrameButton
            // 
            this._textFrameButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._textFrameButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.TextFrame;
            this._textFrameButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this._textFrameButton.Name = "_textFrameButton";
            this._textFrameButton.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._showTextFrameMarkerLinesButtonItem});
            this._textFrameButton.Tag = "12";
            this._textFrameButton.Text = "__Text frame";
            this._textFrameButton.Click += new System.EventHandler(this.OnTextFrameButtonClick);
            // 
            // _showTextFrameMarkerLinesButtonItem
            // 
            this._showTextFrameMarkerLinesButtonItem.BeginGroup = true;
            this._showTextFrameMarkerLinesButtonItem.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.ShowTextFrameMarkerLines;
            this._showTextFrameMarkerLinesButtonItem.Name = "_showTextFrameMarkerLinesButtonItem";
            this._showTextFrameMarkerLinesButtonItem.Tag = "264";
            this._showTextFrameMarkerLinesButtonItem.Text = "__Show text frame marker lines";
            this._showTextFrameMarkerLinesButtonItem.Click += new System.EventHandler(this.OnShowTextFrameMarkerLinesButtonItemClick);
            // 
            // _headersAndFootersRibbonBar
            // 
            this._headersAndFootersRibbonBar.AutoOverflowEnabled = true;
            // 
            // 
            // 
            this._headersAndFootersRibbonBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this._headersAndFootersRibbonBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._headersAndFootersRibbonBar.ContainerControlProcessDialogKey = true;
            this._headersAndFootersRibbonBar.Dock = System.Windows.Forms.DockStyle.Left;
            this._headersAndFootersRibbonBar.DragDropSupport = true;
            this._headersAndFootersRibbonBar.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this._headersAndFootersRibbonBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._headerButton,
            this._footerButton,
            this._pageNumberButton});
            this._headersAndFootersRibbonBar.ItemSpacing = 10;
            this._headersAndFootersRibbonBar.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this._headersAndFootersRibbonBar.Location = new System.Drawing.Point(361, 0);
            this._headersAndFootersRibbonBar.Name = "_headersAndFootersRibbonBar";
            this._headersAndFootersRibbonBar.Size = new System.Drawing.Size(181, 112);
            this._headersAndFootersRibbonBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this._headersAndFootersRibbonBar.TabIndex = 4;
            this._headersAndFootersRibbonBar.Tag = "16";
            this._headersAndFootersRibbonBar.Text = "__Headers and footers";
            // 
            // 
            // 
            this._headersAndFootersRibbonBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._headersAndFootersRibbonBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // _headerButton
            // 
            this._headerButton.AutoExpandOnClick = true;
            this._headerButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._headerButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.Header;
            this._headerButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this._headerButton.Name = "_headerButton";
            this._headerButton.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._editHeaderButton,
            this._removeHeaderButton});
            this._headerButton.Tag = "17";
            this._headerButton.Text = "__Header";
            this._headerButton.Click += new System.EventHandler(this.OnHeaderButtonClick);
            // 
            // _editHeaderButton
            // 
            this._editHeaderButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.Header;
            this._editHeaderButton.Name = "_editHeaderButton";
            this._editHeaderButton.Tag = "18";
            this._editHeaderButton.Text = "Edit Header";
            this._editHeaderButton.Click += new System.EventHandler(this.OnEditHeaderButtonClick);
            // 
            // _removeHeaderButton
            // 
            this._removeHeaderButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.DeleteHeader;
            this._removeHeaderButton.Name = "_removeHeaderButton";
            this._removeHeaderButton.Tag = "265";
            this._removeHeaderButton.Text = "Remove Header";
            this._removeHeaderButton.Click += new System.EventHandler(this.OnRemoveHeaderButtonClick);
            // 
            // _footerButton
            // 
            this._footerButton.AutoExpandOnClick = true;
            this._footerButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._footerButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.Footer;
            this._footerButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this._footerButton.Name = "_footerButton";
            this._footerButton.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._editFooterButton,
            this._removeFooterButton});
            this._footerButton.SubItemsExpandWidth = 14;
            this._footerButton.Tag = "19";
            this._footerButton.Text = "__Footer";
            this._footerButton.Click += new System.EventHandler(this.OnFooterButtonClick);
            // 
            // _editFooterButton
            // 
            this._editFooterButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.Footer;
            this._editFooterButton.Name = "_editFooterButton";
            this._editFooterButton.Tag = "20";
            this._editFooterButton.Text = "Edit Footer";
            this._editFooterButton.Click += new System.EventHandler(this.OnEditFooterButtonClick);
            // 
            // _removeFooterButton
            // 
            this._removeFooterButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.DeleteFooter;
            this._removeFooterButton.Name = "_removeFooterButton";
            this._removeFooterButton.Tag = "266";
            this._removeFooterButton.Text = "Remove Footer";
            this._removeFooterButton.Click += new System.EventHandler(this.OnRemoveFooterButtonClick);
            // 
            // _pageNumberButton
            // 
            this._pageNumberButton.AutoExpandOnClick = true;
            this._pageNumberButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._pageNumberButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.InsertPageNumber;
            this._pageNumberButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this._pageNumberButton.Name = "_pageNumberButton";
            this._pageNumberButton.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._insertPageNumberButton,
            this._insertNumberOfPagesButton,
            this._removePageNumbersButton,
            this._resetPageNumbersButton});
            this._pageNumberButton.SubItemsExpandWidth = 14;
            this._pageNumberButton.Tag = "137";
            this._pageNumberButton.Text = "__Page number";
            this._pageNumberButton.Click += new System.EventHandler(this.OnPageNumberButtonClick);
            // 
            // _insertPageNumberButton
            // 
            this._insertPageNumberButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.InsertPageNumber;
            this._insertPageNumberButton.Name = "_insertPageNumberButton";
            this._insertPageNumberButton.Tag = "138";
            this._insertPageNumberButton.Text = "Insert Page Number";
            this._insertPageNumberButton.Click += new System.EventHandler(this.OnInsertPageNumberButtonClick);
            // 
            // _insertNumberOfPagesButton
            // 
            this._insertNumberOfPagesButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.PageNumberTop;
            this._insertNumberOfPagesButton.Name = "_insertNumberOfPagesButton";
            this._insertNumberOfPagesButton.Tag = "139";
            this._insertNumberOfPagesButton.Text = "__Insert Number Of Pages";
            this._insertNumberOfPagesButton.Click += new System.EventHandler(this.OnInsertNumberOfPagesButtonClick);
            // 
            // _removePageNumbersButton
            // 
            this._removePageNumbersButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.DeletePageNumber;
            this._removePageNumbersButton.Name = "_removePageNumbersButton";
            this._removePageNumbersButton.Tag = "140";
            this._removePageNumbersButton.Text = "__Remove Page Numbers";
            this._removePageNumbersButton.Click += new System.EventHandler(this.OnRemovePageNumbersButtonClick);
            // 
            // _resetPageNumbersButton
            // 
            this._resetPageNumbersButton.Image = ((Image)(resources.GetObject("_resetPageNumbersButton.Image")));
            this._resetPageNumbersButton.Name = "_resetPageNumbersButton";
            this._resetPageNumbersButton.Tag = "141";
            this._resetPageNumbersButton.Text = "__Reset Page Numbers";
            this._resetPageNumbersButton.Click += new System.EventHandler(this.OnResetPageNumbersButtonClick);
            // 
            // _linksRibbonBar
            // 
            this._linksRibbonBar.AutoOverflowEnabled = true;
            // 
            // 
            // 
            this._linksRibbonBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this._linksRibbonBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._linksRibbonBar.ContainerControlProcessDialogKey = true;
            this._linksRibbonBar.Dock = System.Windows.Forms.DockStyle.Left;
            this._linksRibbonBar.DragDropSupport = true;
            this._linksRibbonBar.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this._linksRibbonBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._hyperlinkButton,
            this._removeHyperlinkButton});
            this._linksRibbonBar.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this._linksRibbonBar.Location = new System.Drawing.Point(248, 0);
            this._linksRibbonBar.Name = "_linksRibbonBar";
            this._linksRibbonBar.Size = new System.Drawing.Size(113, 112);
            this._linksRibbonBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this._linksRibbonBar.TabIndex = 3;
            this._linksRibbonBar.Tag = "267";
            this._linksRibbonBar.Text = "__Links";
            // 
            // 
            // 
            this._linksRibbonBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._linksRibbonBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // _hyperlinkButton
            // 
            this._hyperlinkButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._hyperlinkButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.InsertHyperlink;
            this._hyperlinkButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this._hyperlinkButton.Name = "_hyperlinkButton";
            this._hyperlinkButton.SubItemsExpandWidth = 14;
            this._hyperlinkButton.Tag = "268";
            this._hyperlinkButton.Text = "__Add";
            this._hyperlinkButton.Click += new System.EventHandler(this.OnHyperlinkButtonClick);
            // 
            // _removeHyperlinkButton
            // 
            this._removeHyperlinkButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.DeleteHyperlink;
            this._removeHyperlinkButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this._removeHyperlinkButton.Name = "_removeHyperlinkButton";
            this._removeHyperlinkButton.Tag = "270";
            this._removeHyperlinkButton.Text = "__Remove";
            this._removeHyperlinkButton.Click += new System.EventHandler(this.OnRemoveHyperlinkButtonClick);
            // 
            // _illustrationsRibbonBar
            // 
            this._illustrationsRibbonBar.AutoOverflowEnabled = true;
            // 
            // 
            // 
            this._illustrationsRibbonBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this._illustrationsRibbonBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._illustrationsRibbonBar.ContainerControlProcessDialogKey = true;
            this._illustrationsRibbonBar.Dock = System.Windows.Forms.DockStyle.Left;
            this._illustrationsRibbonBar.DragDropSupport = true;
            this._illustrationsRibbonBar.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this._illustrationsRibbonBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._imageButton});
            this._illustrationsRibbonBar.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this._illustrationsRibbonBar.Location = new System.Drawing.Point(163, 0);
            this._illustrationsRibbonBar.MinimumSize = new System.Drawing.Size(85, 0);
            this._illustrationsRibbonBar.Name = "_illustrationsRibbonBar";
            this._illustrationsRibbonBar.Size = new System.Drawing.Size(85, 112);
            this._illustrationsRibbonBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this._illustrationsRibbonBar.TabIndex = 2;
            this._illustrationsRibbonBar.Tag = "21";
            this._illustrationsRibbonBar.Text = "__Illustrations";
            // 
            // 
            // 
            this._illustrationsRibbonBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._illustrationsRibbonBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // _imageButton
            // 
            this._imageButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._imageButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.Image;
            this._imageButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this._imageButton.Name = "_imageButton";
            this._imageButton.SubItemsExpandWidth = 14;
            this._imageButton.Tag = "22";
            this._imageButton.Text = "__Image";
            this._imageButton.Click += new System.EventHandler(this.OnImageButtonClick);
            // 
            // _tablesRibbonBar
            // 
            this._tablesRibbonBar.AutoOverflowEnabled = true;
            // 
            // 
            // 
            this._tablesRibbonBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this._tablesRibbonBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._tablesRibbonBar.ContainerControlProcessDialogKey = true;
            this._tablesRibbonBar.Dock = System.Windows.Forms.DockStyle.Left;
            this._tablesRibbonBar.DragDropSupport = true;
            this._tablesRibbonBar.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this._tablesRibbonBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._insertTableButton});
            this._tablesRibbonBar.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this._tablesRibbonBar.Location = new System.Drawing.Point(109, 0);
            this._tablesRibbonBar.Name = "_tablesRibbonBar";
            this._tablesRibbonBar.Size = new System.Drawing.Size(54, 112);
            this._tablesRibbonBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this._tablesRibbonBar.TabIndex = 1;
            this._tablesRibbonBar.Tag = "23";
            this._tablesRibbonBar.Text = "__Tables";
            // 
            // 
            // 
            this._tablesRibbonBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._tablesRibbonBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // _insertTableButton
            // 
            this._insertTableButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._insertTableButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.Table;
            this._insertTableButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this._insertTableButton.Name = "_insertTableButton";
            this._insertTableButton.SubItemsExpandWidth = 14;
            this._insertTableButton.Tag = "24";
            this._insertTableButton.Text = "__Table";
            this._insertTableButton.Click += new System.EventHandler(this.OnTableInsertTableButtonClick);
            // 
            // _pagesRibbonBar
            // 
            this._pagesRibbonBar.AutoOverflowEnabled = true;
            // 
            // 
            // 
            this._pagesRibbonBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this._pagesRibbonBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._pagesRibbonBar.ContainerControlProcessDialogKey = true;
            this._pagesRibbonBar.Dock = System.Windows.Forms.DockStyle.Left;
            this._pagesRibbonBar.DragDropSupport = true;
            this._pagesRibbonBar.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this._pagesRibbonBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._blankPageButton,
            this._breaksButtonItem});
            this._pagesRibbonBar.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this._pagesRibbonBar.Location = new System.Drawing.Point(3, 0);
            this._pagesRibbonBar.Name = "_pagesRibbonBar";
            this._pagesRibbonBar.Size = new System.Drawing.Size(106, 112);
            this._pagesRibbonBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this._pagesRibbonBar.TabIndex = 0;
            this._pagesRibbonBar.Tag = "25";
            this._pagesRibbonBar.Text = "__Pages";
            // 
            // 
            // 
            this._pagesRibbonBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._pagesRibbonBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // _blankPageButton
            // 
            this._blankPageButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._blankPageButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.NewPageBig;
            this._blankPageButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this._blankPageButton.Name = "_blankPageButton";
            this._blankPageButton.SubItemsExpandWidth = 14;
            this._blankPageButton.Tag = "273";
            this._blankPageButton.Text = "__Blank page";
            this._blankPageButton.Click += new System.EventHandler(this.OnBlankPageButtonClick);
            // 
            // _breaksButtonItem
            // 
            this._breaksButtonItem.AutoExpandOnClick = true;
            this._breaksButtonItem.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._breaksButtonItem.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.PageBreak;
            this._breaksButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this._breaksButtonItem.Name = "_breaksButtonItem";
            this._breaksButtonItem.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._breakPageButtonItem,
            this._breakColumnButtonItem,
            this._breakTextWrappingButtonItem,
            this._breakNextPageButtonItem,
            this._breakContinousButtonItem});
            this._breaksButtonItem.SubItemsExpandWidth = 14;
            this._breaksButtonItem.Tag = "256";
            this._breaksButtonItem.Text = "__Breaks";
            this._breaksButtonItem.Click += new System.EventHandler(this.OnBreaksButtonItemClick);
            // 
            // _breakPageButtonItem
            // 
            this._breakPageButtonItem.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.PageBreak;
            this._breakPageButtonItem.Name = "_breakPageButtonItem";
            this._breakPageButtonItem.Tag = "257";
            this._breakPageButtonItem.Text = "__Page";
            this._breakPageButtonItem.Click += new System.EventHandler(this.OnBreakPageButtonItemClick);
            // 
            // _breakColumnButtonItem
            // 
            this._breakColumnButtonItem.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.InsertPageColumnBreak;
            this._breakColumnButtonItem.Name = "_breakColumnButtonItem";
            this._breakColumnButtonItem.Tag = "258";
            this._breakColumnButtonItem.Text = "__Column";
            this._breakColumnButtonItem.Click += new System.EventHandler(this.OnBreakColumnButtonItemClick);
            // 
            // _breakTextWrappingButtonItem
            // 
            this._breakTextWrappingButtonItem.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.TextWrappingBreak;
            this._breakTextWrappingButtonItem.Name = "_breakTextWrappingButtonItem";
            this._breakTextWrappingButtonItem.Tag = "259";
            this._breakTextWrappingButtonItem.Text = "__Text wrapping";
            this._breakTextWrappingButtonItem.Click += new System.EventHandler(this.OnBreakTextWrappingButtonItemClick);
            // 
            // _breakNextPageButtonItem
            // 
            this._breakNextPageButtonItem.BeginGroup = true;
            this._breakNextPageButtonItem.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.InsertSectionBreakPage;
            this._breakNextPageButtonItem.Name = "_breakNextPageButtonItem";
            this._breakNextPageButtonItem.Tag = "260";
            this._breakNextPageButtonItem.Text = "__Next page";
            this._breakNextPageButtonItem.Click += new System.EventHandler(this.OnBreakNextPageButtonItemClick);
            // 
            // _breakContinousButtonItem
            // 
            this._breakContinousButtonItem.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.InsertSectionBreakParagraph;
            this._breakContinousButtonItem.Name = "_breakContinousButtonItem";
            this._breakContinousButtonItem.Tag = "261";
            this._breakContinousButtonItem.Text = "__Continous";
            this._breakContinousButtonItem.Click += new System.EventHandler(this.OnBreakContinousButtonItemClick);
            // 
            // _homeTabPanel
            // 
            this._homeTabPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this._homeTabPanel.Controls.Add(this._editingRibbonBar);
            this._homeTabPanel.Controls.Add(this._stylesRibbonBar);
            this._homeTabPanel.Controls.Add(this._paragraphRibbonBar);
            this._homeTabPanel.Controls.Add(this._fontRibbonBar);
            this._homeTabPanel.Controls.Add(this._clipboardRibbonBar);
            this._homeTabPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._homeTabPanel.Location = new System.Drawing.Point(0, 56);
            this._homeTabPanel.Name = "_homeTabPanel";
            this._homeTabPanel.Padding = new System.Windows.Forms.Padding(3, 0, 3, 2);
            this._homeTabPanel.Size = new System.Drawing.Size(1055, 114);
            // 
            // 
            // 
            this._homeTabPanel.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this._homeTabPanel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this._homeTabPanel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._homeTabPanel.TabIndex = 1;
            this._homeTabPanel.Visible = false;
            // 
            // _editingRibbonBar
            // 
            this._editingRibbonBar.AutoOverflowEnabled = true;
            // 
            // 
            // 
            this._editingRibbonBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this._editingRibbonBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._editingRibbonBar.ContainerControlProcessDialogKey = true;
            this._editingRibbonBar.Dock = System.Windows.Forms.DockStyle.Left;
            this._editingRibbonBar.DragDropSupport = true;
            this._editingRibbonBar.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this._editingRibbonBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._editingContainer});
            this._editingRibbonBar.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this._editingRibbonBar.Location = new System.Drawing.Point(668, 0);
            this._editingRibbonBar.Name = "_editingRibbonBar";
            this._editingRibbonBar.Size = new System.Drawing.Size(97, 112);
            this._editingRibbonBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this._editingRibbonBar.TabIndex = 4;
            this._editingRibbonBar.Tag = "0";
            this._editingRibbonBar.Text = "__Editing";
            // 
            // 
            // 
            this._editingRibbonBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._editingRibbonBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._editingRibbonBar.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // _editingContainer
            // 
            // 
            // 
            // 
            this._editingContainer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._editingContainer.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this._editingContainer.ItemSpacing = 10;
            this._editingContainer.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this._editingContainer.Name = "_editingContainer";
            this._editingContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._findButtonItemHome,
            this._replaceButtonItemHome,
            this._goToButtonHome});
            // 
            // 
            // 
            this._editingContainer.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._editingContainer.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // _findButtonItemHome
            // 
            this._findButtonItemHome.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._findButtonItemHome.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.Find;
            this._findButtonItemHome.Name = "_findButtonItemHome";
            this._findButtonItemHome.Tag = "1";
            this._findButtonItemHome.Text = "__Find...";
            this._findButtonItemHome.Click += new System.EventHandler(this.OnFindButtonHomeItemClick);
            // 
            // _replaceButtonItemHome
            // 
            this._replaceButtonItemHome.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._replaceButtonItemHome.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.Replace;
            this._replaceButtonItemHome.Name = "_replaceButtonItemHome";
            this._replaceButtonItemHome.Tag = "2";
            this._replaceButtonItemHome.Text = "__Replace...";
            this._replaceButtonItemHome.Click += new System.EventHandler(this.OnReplaceButtonHomeItemClick);
            // 
            // _goToButtonHome
            // 
            this._goToButtonHome.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._goToButtonHome.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.GoTo;
            this._goToButtonHome.Name = "_goToButtonHome";
            this._goToButtonHome.Tag = "245";
            this._goToButtonHome.Text = "__Go to...";
            this._goToButtonHome.Click += new System.EventHandler(this.OnGoToButtonHomeClick);
            // 
            // _stylesRibbonBar
            // 
            this._stylesRibbonBar.AutoOverflowEnabled = true;
            // 
            // 
            // 
            this._stylesRibbonBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this._stylesRibbonBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._stylesRibbonBar.ContainerControlProcessDialogKey = true;
            this._stylesRibbonBar.Dock = System.Windows.Forms.DockStyle.Left;
            this._stylesRibbonBar.DragDropSupport = true;
            this._stylesRibbonBar.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this._stylesRibbonBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._stylesButtonItem});
            this._stylesRibbonBar.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this._stylesRibbonBar.Location = new System.Drawing.Point(611, 0);
            this._stylesRibbonBar.Name = "_stylesRibbonBar";
            this._stylesRibbonBar.Size = new System.Drawing.Size(57, 112);
            this._stylesRibbonBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this._stylesRibbonBar.TabIndex = 3;
            this._stylesRibbonBar.Tag = "3";
            this._stylesRibbonBar.Text = "__Styles";
            // 
            // 
            // 
            this._stylesRibbonBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._stylesRibbonBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._stylesRibbonBar.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // _stylesButtonItem
            // 
            this._stylesButtonItem.AutoExpandOnClick = true;
            this._stylesButtonItem.BeginGroup = true;
            this._stylesButtonItem.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this._stylesButtonItem.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.StyleDialog;
            this._stylesButtonItem.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this._stylesButtonItem.Name = "_stylesButtonItem";
            this._stylesButtonItem.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._stylesGalleryContainer,
            this._manageStylesButton});
            this._stylesButtonItem.SubItemsExpandWidth = 14;
            this._stylesButtonItem.Tag = "4";
            this._stylesButtonItem.Click += new System.EventHandler(this.OnStylesButtonItemClick);
            // 
            // 
            // 
            this._stylesGalleryContainer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._stylesGalleryContainer.EnableGalleryPopup = false;
            this._stylesGalleryContainer.MinimumSize = new System.Drawing.Size(150, 200);
            this._stylesGalleryContainer.Name = "_stylesGalleryContainer";
            this._stylesGalleryContainer.Text = "galleryContainer1";
            // 
            // 
            // 
            this._stylesGalleryContainer.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // _manageStylesButton
            // 
            this._manageStylesButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.StyleDialog;
            this._manageStylesButton.Name = "_manageStylesButton";
            this._manageStylesButton.Tag = "318";
            this._manageStylesButton.Text = "__Manage styles...";
            this._manageStylesButton.Click += new System.EventHandler(this.OnManageStylesButtonClick);
            // 
            // _paragraphRibbonBar
            // 
            this._paragraphRibbonBar.AutoOverflowEnabled = true;
            // 
            // 
            // 
            this._paragraphRibbonBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this._paragraphRibbonBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._paragraphRibbonBar.ContainerControlProcessDialogKey = true;
            this._paragraphRibbonBar.Dock = System.Windows.Forms.DockStyle.Left;
            this._paragraphRibbonBar.DragDropSupport = true;
            this._paragraphRibbonBar.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this._paragraphRibbonBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._itemContainer13});
            this._paragraphRibbonBar.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this._paragraphRibbonBar.Location = new System.Drawing.Point(350, 0);
            this._paragraphRibbonBar.Name = "_paragraphRibbonBar";
            this._paragraphRibbonBar.Size = new System.Drawing.Size(261, 112);
            this._paragraphRibbonBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this._paragraphRibbonBar.TabIndex = 2;
            this._paragraphRibbonBar.Tag = "5";
            this._paragraphRibbonBar.Text = "__Paragraph";
            // 
            // 
            // 
            this._paragraphRibbonBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._paragraphRibbonBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._paragraphRibbonBar.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // _itemContainer13
            // 
            // 
            // 
            // 
            this._itemContainer13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._itemContainer13.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this._itemContainer13.ItemSpacing = 10;
            this._itemContainer13.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this._itemContainer13.Name = "_itemContainer13";
            this._itemContainer13.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._itemContainer25,
            this._itemContainer21});
            // 
            // 
            // 
            this._itemContainer13.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._itemContainer13.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // _itemContainer25
            // 
            // 
            // 
            // 
            this._itemContainer25.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._itemContainer25.ItemSpacing = 5;
            this._itemContainer25.Name = "_itemContainer25";
            this._itemContainer25.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._itemContainer26,
            this._itemContainer27,
            this._itemContainer23,
            this._itemContainer28});
            // 
            // 
            // 
            this._itemContainer25.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // _itemContainer26
            // 
            // 
            // 
            // 
            this._itemContainer26.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._itemContainer26.BeginGroup = true;
            this._itemContainer26.Name = "_itemContainer26";
            this._itemContainer26.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._unorderedListButton,
            this._orderedListButton,
            this._structuredListButton});
            // 
            // 
            // 
            this._itemContainer26.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // _unorderedListButton
            // 
            this._unorderedListButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.ListBullet;
            this._unorderedListButton.Name = "_unorderedListButton";
            this._unorderedListButton.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._unorderedListGalleryContainer,
            this._formatBulletsButton});
            this._unorderedListButton.Text = "buttonItem2";
            this._unorderedListButton.Click += new System.EventHandler(this.OnUnorderedListButtonClick);
            // 
            // 
            // 
            this._unorderedListGalleryContainer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._unorderedListGalleryContainer.EnableGalleryPopup = false;
            this._unorderedListGalleryContainer.MinimumSize = new System.Drawing.Size(250, 125);
            this._unorderedListGalleryContainer.Name = "_unorderedListGalleryContainer";
            this._unorderedListGalleryContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._unorderedListDiscButton,
            this._unorderedListDashButton,
            this._unorderedListAsteriskButton,
            this._unorderedListDiamondButton,
            this._unorderedListArrowButton});
            this._unorderedListGalleryContainer.Text = "galleryContainer1";
            // 
            // 
            // 
            this._unorderedListGalleryContainer.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // _unorderedListDiscButton
            // 
            this._unorderedListDiscButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.ListDisc;
            this._unorderedListDiscButton.Name = "_unorderedListDiscButton";
            this._unorderedListDiscButton.Text = "buttonItem1";
            this._unorderedListDiscButton.Click += new System.EventHandler(this.OnBulletDiscButtonClick);
            // 
            // _unorderedListDashButton
            // 
            this._unorderedListDashButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.ListDash;
            this._unorderedListDashButton.Name = "_unorderedListDashButton";
            this._unorderedListDashButton.Text = "buttonItem2";
            this._unorderedListDashButton.Click += new System.EventHandler(this.OnBulletDashButtonClick);
            // 
            // _unorderedListAsteriskButton
            // 
            this._unorderedListAsteriskButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.ListAsterisk;
            this._unorderedListAsteriskButton.Name = "_unorderedListAsteriskButton";
            this._unorderedListAsteriskButton.Text = "buttonItem3";
            this._unorderedListAsteriskButton.Click += new System.EventHandler(this.OnBulletAsteriskButtonClick);
            // 
            // _unorderedListDiamondButton
            // 
            this._unorderedListDiamondButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.ListDiamond;
            this._unorderedListDiamondButton.Name = "_unorderedListDiamondButton";
            this._unorderedListDiamondButton.Text = "buttonItem4";
            this._unorderedListDiamondButton.Click += new System.EventHandler(this.OnBulletDiamondButtonClick);
            // 
            // _unorderedListArrowButton
            // 
            this._unorderedListArrowButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.ListArrow;
            this._unorderedListArrowButton.Name = "_unorderedListArrowButton";
            this._unorderedListArrowButton.Text = "buttonItem5";
            this._unorderedListArrowButton.Click += new System.EventHandler(this.OnBulletArrowButtonClick);
            // 
            // _formatBulletsButton
            // 
            this._formatBulletsButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.ListBullet;
            this._formatBulletsButton.Name = "_formatBulletsButton";
            this._formatBulletsButton.Text = "__Format bullets...";
            this._formatBulletsButton.Click += new System.EventHandler(this.OnFormatBulletsButtonClick);
            // 
            // _orderedListButton
            // 
            this._orderedListButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.ListDialog;
            this._orderedListButton.Name = "_orderedListButton";
            this._orderedListButton.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._numberedListGalleryContainer,
            this._formatNumberedListsButton});
            this._orderedListButton.Text = "buttonItem3";
            this._orderedListButton.Click += new System.EventHandler(this.OnOrderedListButtonClick);
            // 
            // 
            // 
            this._numberedListGalleryContainer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._numberedListGalleryContainer.EnableGalleryPopup = false;
            this._numberedListGalleryContainer.MinimumSize = new System.Drawing.Size(350, 200);
            this._numberedListGalleryContainer.Name = "_numberedListGalleryContainer";
            this._numberedListGalleryContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._orderedList123Button,
            this._orderedListABCCapitalButton,
            this._orderedListABCLowerButton,
            this._orderedListICapitalButton,
            this._orderedListILowerButton});
            this._numberedListGalleryContainer.Text = "_numberedListGalleryContainer";
            // 
            // 
            // 
            this._numberedListGalleryContainer.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // _orderedList123Button
            // 
            this._orderedList123Button.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.List123;
            this._orderedList123Button.Name = "_orderedList123Button";
            this._orderedList123Button.Text = "buttonItem1";
            this._orderedList123Button.Click += new System.EventHandler(this.OnList123ButtonClick);
            // 
            // _orderedListABCCapitalButton
            // 
            this._orderedListABCCapitalButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.ListABCCapital;
            this._orderedListABCCapitalButton.Name = "_orderedListABCCapitalButton";
            this._orderedListABCCapitalButton.Text = "buttonItem2";
            this._orderedListABCCapitalButton.Click += new System.EventHandler(this.OnListABCCapitalButtonClick);
            // 
            // _orderedListABCLowerButton
            // 
            this._orderedListABCLowerButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.ListABC;
            this._orderedListABCLowerButton.Name = "_orderedListABCLowerButton";
            this._orderedListABCLowerButton.Text = "buttonItem3";
            this._orderedListABCLowerButton.Click += new System.EventHandler(this.OnListABCLowerButtonClick);
            // 
            // _orderedListICapitalButton
            // 
            this._orderedListICapitalButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.ListStructRomanCapital;
            this._orderedListICapitalButton.Name = "_orderedListICapitalButton";
            this._orderedListICapitalButton.Text = "buttonItem4";
            this._orderedListICapitalButton.Click += new System.EventHandler(this.OnListICaptitalButtonClick);
            // 
            // _orderedListILowerButton
            // 
            this._orderedListILowerButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.ListStructRoman;
            this._orderedListILowerButton.Name = "_orderedListILowerButton";
            this._orderedListILowerButton.Text = "buttonItem5";
            this._orderedListILowerButton.Click += new System.EventHandler(this.OnListILowerButtonClick);
            // 
            // _formatNumberedListsButton
            // 
            this._formatNumberedListsButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.ListDialog;
            this._formatNumberedListsButton.Name = "_formatNumberedListsButton";
            this._formatNumberedListsButton.Tag = "320";
            this._formatNumberedListsButton.Text = "__Format numbered lists...";
            this._formatNumberedListsButton.Click += new System.EventHandler(this.OnFormatNumberedListsButtonClick);
            // 
            // _structuredListButton
            // 
            this._structuredListButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.ListStructured;
            this._structuredListButton.Name = "_structuredListButton";
            this._structuredListButton.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._structuredListGalleryContainer,
            this._formatStructuredListButton});
            this._structuredListButton.Click += new System.EventHandler(this.OnStructuredListButtonClick);
            // 
            // 
            // 
            this._structuredListGalleryContainer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._structuredListGalleryContainer.EnableGalleryPopup = false;
            this._structuredListGalleryContainer.MinimumSize = new System.Drawing.Size(350, 200);
            this._structuredListGalleryContainer.Name = "_structuredListGalleryContainer";
            this._structuredListGalleryContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._structuredList123Button,
            this._structuredListABCCapitalButton,
            this._structuredListABCLowerButton,
            this._structuredListICapitalButton,
            this._structuredListILowerButton});
            this._structuredListGalleryContainer.Text = "galleryContainer1";
            // 
            // 
            // 
            this._structuredListGalleryContainer.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // _structuredList123Button
            // 
            this._structuredList123Button.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.ListStruct123;
            this._structuredList123Button.Name = "_structuredList123Button";
            this._structuredList123Button.Text = "buttonItem1";
            this._structuredList123Button.Click += new System.EventHandler(this.OnStructuredList123ButtonClick);
            // 
            // _structuredListABCCapitalButton
            // 
            this._structuredListABCCapitalButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.ListStructABCCapital;
            this._structuredListABCCapitalButton.Name = "_structuredListABCCapitalButton";
            this._structuredListABCCapitalButton.Text = "buttonItem3";
            this._structuredListABCCapitalButton.Click += new System.EventHandler(this.OnStructuredListABCCapitalButtonClick);
            // 
            // _structuredListABCLowerButton
            // 
            this._structuredListABCLowerButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.ListStructABC;
            this._structuredListABCLowerButton.Name = "_structuredListABCLowerButton";
            this._structuredListABCLowerButton.Text = "buttonItem4";
            this._structuredListABCLowerButton.Click += new System.EventHandler(this.OnStructuredListABCLowerButtonClick);
            // 
            // _structuredListICapitalButton
            // 
            this._structuredListICapitalButton.Image = global::Presentation.Winforms.ReportGenerator.Properties.Resources.ListStructRomanCapital;
            this._structuredListICapitalButton.Name = "_structuredListICapitalButton";
            this._structuredListICapitalButton.Text = "buttonItem5";
        }
    }
}
