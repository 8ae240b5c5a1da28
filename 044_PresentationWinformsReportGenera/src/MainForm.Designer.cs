using DevComponents.DotNetBar;
using DevComponents.Editors;
using Infrastructure.ReportGenerator.Winforms;
using Kernel.dotnet.ReportGenerator;
using Presentation.Winforms.ReportGenerator.Properties.ReportGenerator.Winforms;
using Services;
using System;
using TXTextControl;

namespace Presentation.Winforms.ReportGenerator
{
    public partial class MainForm : Office2007RibbonForm
    {

        private DevComponents.DotNetBar.ButtonItem _insertNextCellButton, _insertPreviousCellButton, _lInformation, _uploadReportImage;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this._ribbonControl = new DevComponents.DotNetBar.RibbonControl();
            this._fileTabPanel = new DevComponents.DotNetBar.RibbonPanel();
            this.rbDEBUG = new DevComponents.DotNetBar.RibbonBar();
            this.biGenerateTranslate = new DevComponents.DotNetBar.ButtonItem();
            this.biApplyTranslationID = new DevComponents.DotNetBar.ButtonItem();
            this.biTextsLister = new DevComponents.DotNetBar.ButtonItem();
            this.biExportAllTranslations = new DevComponents.DotNetBar.ButtonItem();
            this.biImportAllTranslations = new DevComponents.DotNetBar.ButtonItem();
            this.biDataHistory = new DevComponents.DotNetBar.ButtonItem();
            this.biCompileAllReports = new DevComponents.DotNetBar.ButtonItem();
            this.biCopyDataFrom = new DevComponents.DotNetBar.ButtonItem();
            this.rbCulture = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer2 = new DevComponents.DotNetBar.ItemContainer();
            this.cbCurrentCulture = new DevComponents.DotNetBar.ComboBoxItem();
            this.itemContainer4 = new DevComponents.DotNetBar.ItemContainer();
            this.lCultureDecimal = new DevComponents.DotNetBar.LabelItem();
            this.tbCultureDecimalDigits = new DevComponents.DotNetBar.TextBoxItem();
            this.tbCultureDecimalSeparator = new DevComponents.DotNetBar.TextBoxItem();
            this.itemContainer5 = new DevComponents.DotNetBar.ItemContainer();
            this.lCultureGroup = new DevComponents.DotNetBar.LabelItem();
            this.tbCultureGroupSeparator = new DevComponents.DotNetBar.TextBoxItem();
            this.rbSettings = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer1 = new DevComponents.DotNetBar.ItemContainer();
            this.lStartingLocation = new DevComponents.DotNetBar.LabelItem();
            this.cbStartingLocations = new DevComponents.DotNetBar.ComboBoxItem();
            this.lContextLanguage = new DevComponents.DotNetBar.LabelItem();
            this.cbContextLanguages = new DevComponents.DotNetBar.ComboBoxItem();
            this.rbTools = new DevComponents.DotNetBar.RibbonBar();
            this.btnOpenSourceCode = new DevComponents.DotNetBar.ButtonItem();
            this.btnOpenScriptHeader = new DevComponents.DotNetBar.ButtonItem();
            this.btnEditName = new DevComponents.DotNetBar.ButtonItem();
            this._insertTabPanel = new DevComponents.DotNetBar.RibbonPanel();
            this.rbTranslation = new DevComponents.DotNetBar.RibbonBar();
            this.btnAddTranslation = new DevComponents.DotNetBar.ButtonItem();
            this.btnTranslationHighlight = new DevComponents.DotNetBar.ButtonItem();
            this.btnTranslationExport = new DevComponents.DotNetBar.ButtonItem();
            this.btnTranslationImport = new DevComponents.DotNetBar.ButtonItem();
            this.rbInlineScripts = new DevComponents.DotNetBar.RibbonBar();
            this.btnInsertInlineScript = new DevComponents.DotNetBar.ButtonItem();
            this.btnRemoveInlineScript = new DevComponents.DotNetBar.ButtonItem();
            this._symbolsRibbonBar = new DevComponents.DotNetBar.RibbonBar();
            this._insertSymbolButton = new DevComponents.DotNetBar.ButtonItem();
            this._symbolGalleryContainer = new DevComponents.DotNetBar.GalleryContainer();
            this._textRibbonBar = new DevComponents.DotNetBar.RibbonBar();
            this._textFrameButton = new DevComponents.DotNetBar.ButtonItem();
            this._showTextFrameMarkerLinesButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this._headersAndFootersRibbonBar = new DevComponents.DotNetBar.RibbonBar();
            this._headerButton = new DevComponents.DotNetBar.ButtonItem();
            this._editHeaderButton = new DevComponents.DotNetBar.ButtonItem();
            this._removeHeaderButton = new DevComponents.DotNetBar.ButtonItem();
            this._footerButton = new DevComponents.DotNetBar.ButtonItem();
            this._editFooterButton = new DevComponents.DotNetBar.ButtonItem();
            this._removeFooterButton = new DevComponents.DotNetBar.ButtonItem();
            this._pageNumberButton = new DevComponents.DotNetBar.ButtonItem();
            this._insertPageNumberButton = new DevComponents.DotNetBar.ButtonItem();
            this._insertNumberOfPagesButton = new DevComponents.DotNetBar.ButtonItem();
            this._removePageNumbersButton = new DevComponents.DotNetBar.ButtonItem();
            this._resetPageNumbersButton = new DevComponents.DotNetBar.ButtonItem();
            this._linksRibbonBar = new DevComponents.DotNetBar.RibbonBar();
            this._hyperlinkButton = new DevComponents.DotNetBar.ButtonItem();
            this._removeHyperlinkButton = new DevComponents.DotNetBar.ButtonItem();
            this._illustrationsRibbonBar = new DevComponents.DotNetBar.RibbonBar();
            this._imageButton = new DevComponents.DotNetBar.ButtonItem();
            this._tablesRibbonBar = new DevComponents.DotNetBar.RibbonBar();
            this._insertTableButton = new DevComponents.DotNetBar.ButtonItem();
            this._pagesRibbonBar = new DevComponents.DotNetBar.RibbonBar();
            this._blankPageButton = new DevComponents.DotNetBar.ButtonItem();
            this._breaksButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this._breakPageButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this._breakColumnButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this._breakTextWrappingButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this._breakNextPageButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this._breakContinousButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this._homeTabPanel = new DevComponents.DotNetBar.RibbonPanel();
            this._editingRibbonBar = new DevComponents.DotNetBar.RibbonBar();
            this._editingContainer = new DevComponents.DotNetBar.ItemContainer();
            this._findButtonItemHome = new DevComponents.DotNetBar.ButtonItem();
            this._replaceButtonItemHome = new DevComponents.DotNetBar.ButtonItem();
            this._goToButtonHome = new DevComponents.DotNetBar.ButtonItem();
            this._stylesRibbonBar = new DevComponents.DotNetBar.RibbonBar();
            this._stylesButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this._stylesGalleryContainer = new DevComponents.DotNetBar.GalleryContainer();
            this._manageStylesButton = new DevComponents.DotNetBar.ButtonItem();
            this._paragraphRibbonBar = new DevComponents.DotNetBar.RibbonBar();
            this._itemContainer13 = new DevComponents.DotNetBar.ItemContainer();
            this._itemContainer25 = new DevComponents.DotNetBar.ItemContainer();
            this._itemContainer26 = new DevComponents.DotNetBar.ItemContainer();
            this._unorderedListButton = new DevComponents.DotNetBar.ButtonItem();
            this._unorderedListGalleryContainer = new DevComponents.DotNetBar.GalleryContainer();
            this._unorderedListDiscButton = new DevComponents.DotNetBar.ButtonItem();
            this._unorderedListDashButton = new DevComponents.DotNetBar.ButtonItem();
            this._unorderedListAsteriskButton = new DevComponents.DotNetBar.ButtonItem();
            this._unorderedListDiamondButton = new DevComponents.DotNetBar.ButtonItem();
            this._unorderedListArrowButton = new DevComponents.DotNetBar.ButtonItem();
            this._formatBulletsButton = new DevComponents.DotNetBar.ButtonItem();
            this._orderedListButton = new DevComponents.DotNetBar.ButtonItem();
            this._numberedListGalleryContainer = new DevComponents.DotNetBar.GalleryContainer();
            this._orderedList123Button = new DevComponents.DotNetBar.ButtonItem();
            this._orderedListABCCapitalButton = new DevComponents.DotNetBar.ButtonItem();
            this._orderedListABCLowerButton = new DevComponents.DotNetBar.ButtonItem();
            this._orderedListICapitalButton = new DevComponents.DotNetBar.ButtonItem();
            this._orderedListILowerButton = new DevComponents.DotNetBar.ButtonItem();
            this._formatNumberedListsButton = new DevComponents.DotNetBar.ButtonItem();
            this._structuredListButton = new DevComponents.DotNetBar.ButtonItem();
            this._structuredListGalleryContainer = new DevComponents.DotNetBar.GalleryContainer();
            this._structuredList123Button = new DevComponents.DotNetBar.ButtonItem();
            this._structuredListABCCapitalButton = new DevComponents.DotNetBar.ButtonItem();
            this._structuredListABCLowerButton = new DevComponents.DotNetBar.ButtonItem();
            this._structuredListICapitalButton = new DevComponents.DotNetBar.ButtonItem();
            this._structuredListILowerButton = new DevComponents.DotNetBar.ButtonItem();
            this._formatStructuredListButton = new DevComponents.DotNetBar.ButtonItem();
            this._itemContainer27 = new DevComponents.DotNetBar.ItemContainer();
            this._indentDecreaseButtonHome = new DevComponents.DotNetBar.ButtonItem();
            this._indentIncreaseButtonHome = new DevComponents.DotNetBar.ButtonItem();
            this._itemContainer23 = new DevComponents.DotNetBar.ItemContainer();
            this._tabsButton = new DevComponents.DotNetBar.ButtonItem();
            this._itemContainer28 = new DevComponents.DotNetBar.ItemContainer();
            this._controlCharsButton = new DevComponents.DotNetBar.ButtonItem();
            this._itemContainer21 = new DevComponents.DotNetBar.ItemContainer();
            this._itemContainer22 = new DevComponents.DotNetBar.ItemContainer();
            this._leftAlignButton = new DevComponents.DotNetBar.ButtonItem();
            this._centerAlignButton = new DevComponents.DotNetBar.ButtonItem();
            this._rightAlignButton = new DevComponents.DotNetBar.ButtonItem();
            this._justifyAlignButton = new DevComponents.DotNetBar.ButtonItem();
            this._itemContainer24 = new DevComponents.DotNetBar.ItemContainer();
            this._lineSpacingButton = new DevComponents.DotNetBar.ButtonItem();
            this._lineSpace10Button = new DevComponents.DotNetBar.ButtonItem();
            this._lineSpace115Button = new DevComponents.DotNetBar.ButtonItem();
            this._lineSpace15Button = new DevComponents.DotNetBar.ButtonItem();
            this._lineSpace20Button = new DevComponents.DotNetBar.ButtonItem();
            this._lineSpace25Button = new DevComponents.DotNetBar.ButtonItem();
            this._lineSpace30Button = new DevComponents.DotNetBar.ButtonItem();
            this._itemContainer16 = new DevComponents.DotNetBar.ItemContainer();
            this._bordersButton = new DevComponents.DotNetBar.ButtonItem();
            this._leftBorderButton = new DevComponents.DotNetBar.ButtonItem();
            this._topBorderButton = new DevComponents.DotNetBar.ButtonItem();
            this._rightBorderButton = new DevComponents.DotNetBar.ButtonItem();
            this._bottomBorderButton = new DevComponents.DotNetBar.ButtonItem();
            this._noBordersButton = new DevComponents.DotNetBar.ButtonItem();
            this._outsideBordersButton = new DevComponents.DotNetBar.ButtonItem();
            this._allBordersButton = new DevComponents.DotNetBar.ButtonItem();
            this._insideBordersButton = new DevComponents.DotNetBar.ButtonItem();
            this._insideHorizontalBorderButton = new DevComponents.DotNetBar.ButtonItem();
            this._insideVerticalBorderButton = new DevComponents.DotNetBar.ButtonItem();
            this._itemContainer5 = new DevComponents.DotNetBar.ItemContainer();
            this._paragraphSettingsButton = new DevComponents.DotNetBar.ButtonItem();
            this._fontRibbonBar = new DevComponents.DotNetBar.RibbonBar();
            this._itemContainer6 = new DevComponents.DotNetBar.ItemContainer();
            this._itemContainer7 = new DevComponents.DotNetBar.ItemContainer();
            this._itemContainer11 = new DevComponents.DotNetBar.ItemContainer();
            this._fontNameComboBox = new DevComponents.DotNetBar.ComboBoxItem();
            this._fontSizeComboBox = new DevComponents.DotNetBar.ComboBoxItem();
            this._fontSizeComboItem1 = new DevComponents.Editors.ComboItem();
            this._fontSizeComboItem2 = new DevComponents.Editors.ComboItem();
            this._fontSizeComboItem3 = new DevComponents.Editors.ComboItem();
            this._fontSizeComboItem4 = new DevComponents.Editors.ComboItem();
            this._fontSizeComboItem5 = new DevComponents.Editors.ComboItem();
            this._fontSizeComboItem6 = new DevComponents.Editors.ComboItem();
            this._fontSizeComboItem7 = new DevComponents.Editors.ComboItem();
            this._fontSizeComboItem8 = new DevComponents.Editors.ComboItem();
            this._fontSizeComboItem9 = new DevComponents.Editors.ComboItem();
            this._fontSizeComboItem10 = new DevComponents.Editors.ComboItem();
            this._fontSizeComboItem11 = new DevComponents.Editors.ComboItem();
            this._fontSizeComboItem12 = new DevComponents.Editors.ComboItem();
            this._fontSizeComboItem14 = new DevComponents.Editors.ComboItem();
            this._fontSizeComboItem16 = new DevComponents.Editors.ComboItem();
            this._fontSizeComboItem18 = new DevComponents.Editors.ComboItem();
            this._fontSizeComboItem20 = new DevComponents.Editors.ComboItem();
            this._fontSizeComboItem22 = new DevComponents.Editors.ComboItem();
            this._fontSizeComboItem24 = new DevComponents.Editors.ComboItem();
            this._fontSizeComboItem26 = new DevComponents.Editors.ComboItem();
            this._fontSizeComboItem28 = new DevComponents.Editors.ComboItem();
            this._fontSizeComboItem36 = new DevComponents.Editors.ComboItem();
            this._fontSizeComboItem48 = new DevComponents.Editors.ComboItem();
            this._fontSizeComboItem72 = new DevComponents.Editors.ComboItem();
            this._itemContainer18 = new DevComponents.DotNetBar.ItemContainer();
            this._fontSizeIncreaseButton = new DevComponents.DotNetBar.ButtonItem();
            this._fontSizeDecreaseButton = new DevComponents.DotNetBar.ButtonItem();
            this._clearFormattingButton = new DevComponents.DotNetBar.ButtonItem();
            this._itemContainer19 = new DevComponents.DotNetBar.ItemContainer();
            this._itemContainer10 = new DevComponents.DotNetBar.ItemContainer();
            this._boldButton = new DevComponents.DotNetBar.ButtonItem();
            this._italicButton = new DevComponents.DotNetBar.ButtonItem();
            this._underlinedButton = new DevComponents.DotNetBar.ButtonItem();
            this._strikeThroughButton = new DevComponents.DotNetBar.ButtonItem();
            this._subIndexButton = new DevComponents.DotNetBar.ButtonItem();
            this._superIndexButton = new DevComponents.DotNetBar.ButtonItem();
            this._itemContainer20 = new DevComponents.DotNetBar.ItemContainer();
            this._fontBackgroundPickerDropDown = new DevComponents.DotNetBar.ColorPickerDropDown();
            this._fontColorPickerDropDown = new DevComponents.DotNetBar.ColorPickerDropDown();
            this._clipboardRibbonBar = new DevComponents.DotNetBar.RibbonBar();
            this._itemContainer4 = new DevComponents.DotNetBar.ItemContainer();
            this._cutButton = new DevComponents.DotNetBar.ButtonItem();
            this._copyButton = new DevComponents.DotNetBar.ButtonItem();
            this._pasteButton = new DevComponents.DotNetBar.ButtonItem();
            this._pageLayoutTabPanel = new DevComponents.DotNetBar.RibbonPanel();
            this._pageSetupRibbonBar = new DevComponents.DotNetBar.RibbonBar();
            this._marginsAndPaperButton = new DevComponents.DotNetBar.ButtonItem();
            this._orientationButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this._portraitButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this._landscapeButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this._columnsButton = new DevComponents.DotNetBar.ButtonItem();
            this._oneColumnButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this._twoColumnsButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this._threeColumnsButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this._moreColumnsButtonItem = new DevComponents.DotNetBar.ButtonItem();
            this._pageBordersButton = new DevComponents.DotNetBar.ButtonItem();
            this.btnLabelsReport = new DevComponents.DotNetBar.ButtonItem();
            this.btnRemoveLabelsReport = new DevComponents.DotNetBar.ButtonItem();
            this._codeEditorTabRibbonPanel = new DevComponents.DotNetBar.RibbonPanel();
            this._paragraphRibbonBarCodeEditor = new DevComponents.DotNetBar.RibbonBar();
            this._commentCodeButton = new DevComponents.DotNetBar.ButtonItem();
            this._uncommentCodeButton = new DevComponents.DotNetBar.ButtonItem();
            this._braceCodeButton = new DevComponents.DotNetBar.ButtonItem();
            this._indentRibbonBarCodeEditor = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer11 = new DevComponents.DotNetBar.ItemContainer();
            this._indentIncreaseButtonCodeEditor = new DevComponents.DotNetBar.ButtonItem();
            this._indentDecreaseButtonCodeEditor = new DevComponents.DotNetBar.ButtonItem();
            this._autoIndentButtonCodeEditor = new DevComponents.DotNetBar.ButtonItem();
            this._searchRibbonBarCodeEditor = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer3 = new DevComponents.DotNetBar.ItemContainer();
            this._findButtonItemCodeEditor = new DevComponents.DotNetBar.ButtonItem();
            this._replaceButtonItemCodeEditor = new DevComponents.DotNetBar.ButtonItem();
            this._formatTabRibbonPanel = new DevComponents.DotNetBar.RibbonPanel();
            this._objectArrangeRibbonBar = new DevComponents.DotNetBar.RibbonBar();
            this._objectPropertiesButton = new DevComponents.DotNetBar.ButtonItem();
            this._objectPositionButton = new DevComponents.DotNetBar.ButtonItem();
            this._objectLeftPositionButton = new DevComponents.DotNetBar.ButtonItem();
            this._objectCenterPositionButton = new DevComponents.DotNetBar.ButtonItem();
            this._objectRightPositionButton = new DevComponents.DotNetBar.ButtonItem();
            this._objectSendToBackButton = new DevComponents.DotNetBar.ButtonItem();
            this._objectSendBackwardButton = new DevComponents.DotNetBar.ButtonItem();
            this._objectSendBehindTextButton = new DevComponents.DotNetBar.ButtonItem();
            this._objectBringToFrontButton = new DevComponents.DotNetBar.ButtonItem();
            this._objectBringForwardButton = new DevComponents.DotNetBar.ButtonItem();
            this._objectBringInFrontOfTextButton = new DevComponents.DotNetBar.ButtonItem();
            this._objectWrapTextButton = new DevComponents.DotNetBar.ButtonItem();
            this._objectWrapInLineWithTextButton = new DevComponents.DotNetBar.ButtonItem();
            this._objectWrapTopAndBottomButton = new DevComponents.DotNetBar.ButtonItem();
            this._objectWrapSquareButton = new DevComponents.DotNetBar.ButtonItem();
            this._objectWrapBehindTextButton = new DevComponents.DotNetBar.ButtonItem();
            this._objectWrapInFrontOfTextButton = new DevComponents.DotNetBar.ButtonItem();
            this._layoutTabRibbonPanel = new DevComponents.DotNetBar.RibbonPanel();
            this._columnSizeRibbonBar = new DevComponents.DotNetBar.RibbonBar();
            this._itemContainer29 = new DevComponents.DotNetBar.ItemContainer();
            this._itemContainer30 = new DevComponents.DotNetBar.ItemContainer();
            this._lbImageSizeColumn = new DevComponents.DotNetBar.LabelItem();
            this._itemContainer31 = new DevComponents.DotNetBar.ItemContainer();
            this._tbSizeColumn = new DevComponents.DotNetBar.TextBoxItem();
            this._tableAlignmentRibbonBar = new DevComponents.DotNetBar.RibbonBar();
            this._itemContainer9 = new DevComponents.DotNetBar.ItemContainer();
            this._itemContainer12 = new DevComponents.DotNetBar.ItemContainer();
            this._topLeftButton = new DevComponents.DotNetBar.ButtonItem();
            this._topCenterButton = new DevComponents.DotNetBar.ButtonItem();
            this._topRightButton = new DevComponents.DotNetBar.ButtonItem();
            this._topJustifiedButton = new DevComponents.DotNetBar.ButtonItem();
            this._itemContainer14 = new DevComponents.DotNetBar.ItemContainer();
            this._middleLeftButton = new DevComponents.DotNetBar.ButtonItem();
            this._middleCenterButton = new DevComponents.DotNetBar.ButtonItem();
            this._middleRightButton = new DevComponents.DotNetBar.ButtonItem();
            this._middleJustifiedButton = new DevComponents.DotNetBar.ButtonItem();
            this._itemContainer15 = new DevComponents.DotNetBar.ItemContainer();
            this._bottomLeftButton = new DevComponents.DotNetBar.ButtonItem();
            this._bottomCenterButton = new DevComponents.DotNetBar.ButtonItem();
            this._bottomRightButton = new DevComponents.DotNetBar.ButtonItem();
            this._bottomJustifiedButton = new DevComponents.DotNetBar.ButtonItem();
            this._mergeRibbonBar = new DevComponents.DotNetBar.RibbonBar();
            this._mergeCellsButton = new DevComponents.DotNetBar.ButtonItem();
            this._splitCellsButton = new DevComponents.DotNetBar.ButtonItem();
            this._splitTableButton = new DevComponents.DotNetBar.ButtonItem();
            this._splitTableAboveButton = new DevComponents.DotNetBar.ButtonItem();
            this._splitTableBelowButton = new DevComponents.DotNetBar.ButtonItem();
            this._rowsColumnsRibbonBar = new DevComponents.DotNetBar.RibbonBar();
            this._deleteTableButton = new DevComponents.DotNetBar.ButtonItem();
            this._deleteTableTableButton = new DevComponents.DotNetBar.ButtonItem();
            this._deleteTableColumnsButton = new DevComponents.DotNetBar.ButtonItem();
            this._deleteTableRowsButton = new DevComponents.DotNetBar.ButtonItem();
            this._deleteTableCellsButton = new DevComponents.DotNetBar.ButtonItem();
            this._deleteTableShiftCellsLeftButton = new DevComponents.DotNetBar.ButtonItem();
            this._deleteTableDeleteEntireRowButton = new DevComponents.DotNetBar.ButtonItem();
            this._deleteTableDeleteEntireColumnButton = new DevComponents.DotNetBar.ButtonItem();
            this._insertRowAboveButton = new DevComponents.DotNetBar.ButtonItem();
            this._insertRowBelowButton = new DevComponents.DotNetBar.ButtonItem();
            this._insertColumnLeftButton = new DevComponents.DotNetBar.ButtonItem();
            this._insertColumnRightButton = new DevComponents.DotNetBar.ButtonItem();
            this._tableRibbonBar = new DevComponents.DotNetBar.RibbonBar();
            this._tableSettingsButton = new DevComponents.DotNetBar.ButtonItem();
            this._selectTableButton = new DevComponents.DotNetBar.ButtonItem();
            this._selectTableTableButton = new DevComponents.DotNetBar.ButtonItem();
            this._selectCellButton = new DevComponents.DotNetBar.ButtonItem();
            this._selectColumnButton = new DevComponents.DotNetBar.ButtonItem();
            this._selectRowButton = new DevComponents.DotNetBar.ButtonItem();
            this._viewTabPanel = new DevComponents.DotNetBar.RibbonPanel();
            this._showRibbonBar = new DevComponents.DotNetBar.RibbonBar();
            this._itemContainer17 = new DevComponents.DotNetBar.ItemContainer();
            this._horizontalRulerCheckBox = new DevComponents.DotNetBar.CheckBoxItem();
            this._verticalRulerCheckBox = new DevComponents.DotNetBar.CheckBoxItem();
            this._statusBarCheckBox = new DevComponents.DotNetBar.CheckBoxItem();
            this._tableGridLinesButton = new DevComponents.DotNetBar.ButtonItem();
            this._btnShowVariableNames = new DevComponents.DotNetBar.ButtonItem();
            this._documentViewsRibbonBar = new DevComponents.DotNetBar.RibbonBar();
            this._pageLayoutButton = new DevComponents.DotNetBar.ButtonItem();
            this._draftButton = new DevComponents.DotNetBar.ButtonItem();
            this._zoomButton = new DevComponents.DotNetBar.ButtonItem();
            this._zoom25Button = new DevComponents.DotNetBar.ButtonItem();
            this._zoom50Button = new DevComponents.DotNetBar.ButtonItem();
            this._zoom75Button = new DevComponents.DotNetBar.ButtonItem();
            this._zoom100Button = new DevComponents.DotNetBar.ButtonItem();
            this._zoom150Button = new DevComponents.DotNetBar.ButtonItem();
            this._zoom200Button = new DevComponents.DotNetBar.ButtonItem();
            this._zoom300Button = new DevComponents.DotNetBar.ButtonItem();
            this._customZoomButton = new DevComponents.DotNetBar.ButtonItem();
            this._fileTab = new DevComponents.DotNetBar.RibbonTabItem();
            this._homeTab = new DevComponents.DotNetBar.RibbonTabItem();
            this._insertTab = new DevComponents.DotNetBar.RibbonTabItem();
            this._pageLayoutTab = new DevComponents.DotNetBar.RibbonTabItem();
            this._viewTab = new DevComponents.DotNetBar.RibbonTabItem();
            this._layoutTabItem = new DevComponents.DotNetBar.RibbonTabItem();
            this._tableTabItemGroup = new DevComponents.DotNetBar.RibbonTabItemGroup();
            this._objectFormatTabItem = new DevComponents.DotNetBar.RibbonTabItem();
            this._objectTabItemGroup = new DevComponents.DotNetBar.RibbonTabItemGroup();
            this._codeEditorTabItem = new DevComponents.DotNetBar.RibbonTabItem();
            this._codeEditorTabItemGroup = new DevComponents.DotNetBar.RibbonTabItemGroup();
            this._currentTranslationButton = new DevComponents.DotNetBar.ButtonItem();
            this._saveDocument = new DevComponents.DotNetBar.ButtonItem();
            this._compileSaveDocument = new DevComponents.DotNetBar.ButtonItem();
            this._exportTxTextControl = new DevComponents.DotNetBar.ButtonItem();
            this._exportRTF = new DevComponents.DotNetBar.ButtonItem();
            this._exportDOC = new DevComponents.DotNetBar.ButtonItem();
            this._exportPDF = new DevComponents.DotNetBar.ButtonItem();
            this._exportPlainText = new DevComponents.DotNetBar.ButtonItem();
            this._exportASC = new DevComponents.DotNetBar.ButtonItem();
            this._printButton = new DevComponents.DotNetBar.ButtonItem();
            this._sendEmailButton = new DevComponents.DotNetBar.ButtonItem();
            this._editReportButton = new DevComponents.DotNetBar.ButtonItem();
            this._viewReportButton = new DevComponents.DotNetBar.ButtonItem();
            this._reportingToolsTabItemGroup = new DevComponents.DotNetBar.RibbonTabItemGroup();
            this._insertBookmarkButton = new DevComponents.DotNetBar.ButtonItem();
            this._deleteBookmarkButton = new DevComponents.DotNetBar.ButtonItem();
            this._descriptionTextBox = new System.Windows.Forms.TextBox();
            this.pMain = new System.Windows.Forms.Panel();
            this.scMain = new System.Windows.Forms.SplitContainer();
            this.scTextControlAndErrors = new System.Windows.Forms.SplitContainer();
            this.tcMain = new TabControlCustom();
            this.tpReport = new TabPageReportGenerator();
            this._textControlContainerPanel = new System.Windows.Forms.Panel();
            this._textControl = new Presentation.Winforms.ReportGenerator.MyTextControl();
            this._verticalRulerBar = new TXTextControl.RulerBar();
            this._horizontalRulerBar = new TXTextControl.RulerBar();
            this._statusBar = new TXTextControl.StatusBar();
            this.errorPanel = new Presentation.Winforms.ErrorPanel();
            this.pDescription = new System.Windows.Forms.Panel();
            this._expandCollapseContextTree = new System.Windows.Forms.Button();
            this.ilExpandCollapse = new System.Windows.Forms.ImageList(this.components);
            this._historyButton = new System.Windows.Forms.Button();
            this._descriptionButton = new System.Windows.Forms.Button();
            this._descriptionLabel = new System.Windows.Forms.Label();
            this._contextTreeControl = new Presentation.Winforms.ReportGenerator.ContextTree.ReportTreeControl();
            this.il16x16 = new System.Windows.Forms.ImageList(this.components);
            this._styleManager = new DevComponents.DotNetBar.StyleManager(this.components);
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.ilStartingLocation = new System.Windows.Forms.ImageList(this.components);
            this.cbCultureApplyByDefaultDigits = new DevComponents.DotNetBar.CheckBoxItem();
            this._ribbonControl.SuspendLayout();
            this._fileTabPanel.SuspendLayout();
            this._insertTabPanel.SuspendLayout();
            this._homeTabPanel.SuspendLayout();
            this._pageLayoutTabPanel.SuspendLayout();
            this._codeEditorTabRibbonPanel.SuspendLayout();
            this._formatTabRibbonPanel.SuspendLayout();
            this._layoutTabRibbonPanel.SuspendLayout();
            this._viewTabPanel.SuspendLayout();
            this.pMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).BeginInit();
            this.scMain.Panel1.SuspendLayout();
            this.scMain.Panel2.SuspendLayout();
            this.scMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scTextControlAndErrors)).BeginInit();
            this.scTextControlAndErrors.Panel1.SuspendLayout();
            this.scTextControlAndErrors.SuspendLayout();
            this.tcMain.SuspendLayout();
            this.tpReport.SuspendLayout();
            this._textControlContainerPanel.SuspendLayout();
            this.pDescription.SuspendLayout();
            this.SuspendLayout();
            // _ribbonControl
            this._ribbonControl.BackColor = System.Drawing.Color.White;
            this._ribbonControl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._ribbonControl.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ribbonControl.CaptionVisible = true;
            this._ribbonControl.Controls.Add(this._fileTabPanel);
            this._ribbonControl.Controls.Add(this._insertTabPanel);
            this._ribbonControl.Controls.Add(this._homeTabPanel);
            this._ribbonControl.Controls.Add(this._pageLayoutTabPanel);
            this._ribbonControl.Controls.Add(this._codeEditorTabRibbonPanel);
            this._ribbonControl.Controls.Add(this._formatTabRibbonPanel);
            this._ribbonControl.Controls.Add(this._layoutTabRibbonPanel);
            this._ribbonControl.Controls.Add(this._viewTabPanel);
            this._ribbonControl.Dock = System.Windows.Forms.DockStyle.Top;
            this._ribbonControl.ForeColor = System.Drawing.Color.Black;
            this._ribbonControl.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._fileTab,
            this._homeTab,
            this._insertTab,
            this._pageLayoutTab,
            this._viewTab,
            this._layoutTabItem,
            this._objectFormatTabItem,
            this._codeEditorTabItem,
            this._currentTranslationButton});
            this._ribbonControl.Location = new System.Drawing.Point(5, 1);
            this._ribbonControl.Name = "_ribbonControl";
            this._ribbonControl.QuickToolbarItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._saveDocument,
            this._exportTxTextControl,
            this._exportRTF,
            this._exportDOC,
            this._exportPDF,
            this._exportPlainText,
            this._exportASC,
            this._printButton,
            this._sendEmailButton,
            this._editReportButton,
            this._viewReportButton});
            this._ribbonControl.Size = new System.Drawing.Size(1055, 170);
            this._ribbonControl.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this._ribbonControl.SystemText.MaximizeRibbonText = "&Maximize the Ribbon";
            this._ribbonControl.SystemText.MinimizeRibbonText = "Mi&nimize the Ribbon";
            this._ribbonControl.SystemText.QatAddItemText = "&Add to Quick Access Toolbar";
            this._ribbonControl.SystemText.QatCustomizeMenuLabel = "<b>Customize Quick Access Toolbar</b>";
            this._ribbonControl.SystemText.QatCustomizeText = "&Customize Quick Access Toolbar...";
            this._ribbonControl.SystemText.QatDialogAddButton = "&Add >>";
            this._ribbonControl.SystemText.QatDialogCancelButton = "Cancel";
            this._ribbonControl.SystemText.QatDialogCaption = "Customize Quick Access Toolbar";
            this._ribbonControl.SystemText.QatDialogCategoriesLabel = "&Choose commands from:";
            this._ribbonControl.SystemText.QatDialogOkButton = "OK";
            this._ribbonControl.SystemText.QatDialogPlacementCheckbox = "&Place Quick Access Toolbar below the Ribbon";
            this._ribbonControl.SystemText.QatDialogRemoveButton = "&Remove";
            this._ribbonControl.SystemText.QatPlaceAboveRibbonText = "&Place Quick Access Toolbar above the Ribbon";
            this._ribbonControl.SystemText.QatPlaceBelowRibbonText = "&Place Quick Access Toolbar below the Ribbon";
            this._ribbonControl.SystemText.QatRemoveItemText = "&Remove from Quick Access Toolbar";
            this._ribbonControl.TabGroupHeight = 14;
            this._ribbonControl.TabGroups.AddRange(new DevComponents.DotNetBar.RibbonTabItemGroup[] {
            this._tableTabItemGroup,
            this._objectTabItemGroup,
            this._codeEditorTabItemGroup,
            this._reportingToolsTabItemGroup});
            this._ribbonControl.TabGroupsVisible = true;
            this._ribbonControl.TabIndex = 4;
            this._ribbonControl.Text = "ribbonControl";
            // _fileTabPanel
            this._fileTabPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this._fileTabPanel.Controls.Add(this.rbDEBUG);
            this._fileTabPanel.Controls.Add(this.rbCulture);
            this._fileTabPanel.Controls.Add(this.rbSettings);
            this._fileTabPanel.Controls.Add(this.rbTools);
            this._fileTabPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._fileTabPanel.Location = new System.Drawing.Point(0, 56);
            this._fileTabPanel.Name = "_fileTabPanel";
            this._fileTabPanel.Padding = new System.Windows.Forms.Padding(3, 0, 3, 2);
            this._fileTabPanel.Size = new System.Drawing.Size(1055, 114);
            this._fileTabPanel.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._fileTabPanel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._fileTabPanel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._fileTabPanel.TabIndex = 9;
            this._fileTabPanel.Visible = false;
            // rbDEBUG
            this.rbDEBUG.AutoOverflowEnabled = true;
            this.rbDEBUG.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbDEBUG.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbDEBUG.ContainerControlProcessDialogKey = true;
            this.rbDEBUG.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbDEBUG.DragDropSupport = true;
            this.rbDEBUG.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.biGenerateTranslate,
            this.biApplyTranslationID,
            this.biTextsLister,
            this.biExportAllTranslations,
            this.biImportAllTranslations,
            this.biDataHistory,
            this.biCompileAllReports,
            this.biCopyDataFrom});
            this.rbDEBUG.LicenseKey = "00000000-0000-0000-0000-000000000000";
            this.rbDEBUG.Location = new System.Drawing.Point(482, 0);
            this.rbDEBUG.Name = "rbDEBUG";
            this.rbDEBUG.Size = new System.Drawing.Size(377, 112);
            this.rbDEBUG.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.rbDEBUG.TabIndex = 3;
            this.rbDEBUG.Text = "DEBUG";
            this.rbDEBUG.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbDEBUG.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // biGenerateTranslate
            this.biGenerateTranslate.Image = ((System.Drawing.Image)(resources.GetObject("biGenerateTranslate.Image")));
            this.biGenerateTranslate.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.biGenerateTranslate.Name = "biGenerateTranslate";
            this.biGenerateTranslate.SubItemsExpandWidth = 14;
            this.biGenerateTranslate.Text = "Generate Translate";
            this.biGenerateTranslate.Click += new System.EventHandler(this.evGenerateTranslate);
            // biApplyTranslationID
            this.biApplyTranslationID.Image = ((System.Drawing.Image)(resources.GetObject("biApplyTranslationID.Image")));
            this.biApplyTranslationID.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.biApplyTranslationID.Name = "biApplyTranslationID";
            this.biApplyTranslationID.SubItemsExpandWidth = 14;
            this.biApplyTranslationID.Text = "Apply Translation IDs";
            this.biApplyTranslationID.Click += new System.EventHandler(this.evApplyTranslationIDs);
            // biTextsLister
            this.biTextsLister.Image = ((System.Drawing.Image)(resources.GetObject("biTextsLister.Image")));
            this.biTextsLister.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.biTextsLister.Name = "biTextsLister";
            this.biTextsLister.SubItemsExpandWidth = 14;
            this.biTextsLister.Text = "Texts Lister";
            this.biTextsLister.Click += new System.EventHandler(this.evTextsLister);
            // biExportAllTranslations
            this.biExportAllTranslations.Image = ((System.Drawing.Image)(resources.GetObject("biExportAllTranslations.Image")));
            this.biExportAllTranslations.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.biExportAllTranslations.Name = "biExportAllTranslations";
            this.biExportAllTranslations.SubItemsExpandWidth = 14;
            this.biExportAllTranslations.Text = "Export all translations";
            this.biExportAllTranslations.Click += new System.EventHandler(this.evExportAllTranslations);
            // biImportAllTranslations
            this.biImportAllTranslations.Image = ((System.Drawing.Image)(resources.GetObject("biImportAllTranslations.Image")));
            this.biImportAllTranslations.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.biImportAllTranslations.Name = "biImportAllTranslations";
            this.biImportAllTranslations.SubItemsExpandWidth = 14;
            this.biImportAllTranslations.Text = "Import all translations";
            this.biImportAllTranslations.Click += new System.EventHandler(this.evImportAllTranslations);
            // biDataHistory
            this.biDataHistory.Image = ((System.Drawing.Image)(resources.GetObject("biDataHistory.Image")));
            this.biDataHistory.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.biDataHistory.Name = "biDataHistory";
            this.biDataHistory.SubItemsExpandWidth = 14;
            this.biDataHistory.Text = "Data History";
            this.biDataHistory.Click += new System.EventHandler(this.evDataHistory);
            // biCompileAllReports
            this.biCompileAllReports.Image = ((System.Drawing.Image)(resources.GetObject("biDataHistory.Image")));
            this.biCompileAllReports.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.biCompileAllReports.Name = "biCompileAllReports";
            this.biCompileAllReports.SubItemsExpandWidth = 14;
            this.biCompileAllReports.Text = "Compile All Reports";
            this.biCompileAllReports.Click += new System.EventHandler(this.evCompileAllReports);
            // biCopyDataFrom
            this.biCopyDataFrom.Image = ((System.Drawing.Image)(resources.GetObject("biDataHistory.Image")));
            this.biCopyDataFrom.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.biCopyDataFrom.Name = "biCopyDataFrom";
            this.biCopyDataFrom.SubItemsExpandWidth = 14;
            this.biCopyDataFrom.Text = "Copy data from";
            this.biCopyDataFrom.Click += new System.EventHandler(this.evCopyDataFrom);
            // rbCulture
            this.rbCulture.AutoOverflowEnabled = true;
            this.rbCulture.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbCulture.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbCulture.ContainerControlProcessDialogKey = true;
            this.rbCulture.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbCulture.DragDropSupport = true;
            this.rbCulture.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer2});
            this.rbCulture.LicenseKey = "00000000-0000-0000-0000-000000000000";
            this.rbCulture.Location = new System.Drawing.Point(338, 0);
            this.rbCulture.Name = "rbCulture";
            this.rbCulture.Size = new System.Drawing.Size(144, 112);
            this.rbCulture.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.rbCulture.TabIndex = 4;
            this.rbCulture.Text = "__Culture";
            this.rbCulture.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbCulture.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // itemContainer2
            this.itemContainer2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer2.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer2.Name = "itemContainer2";
            this.itemContainer2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.cbCurrentCulture,
            this.itemContainer4,
            this.itemContainer5,
            this.cbCultureApplyByDefaultDigits});
            this.itemContainer2.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // cbCultureApplyByDefaultDigits
            this.cbCultureApplyByDefaultDigits.Name = "cbCultureApplyByDefaultDigits";
            this.cbCultureApplyByDefaultDigits.Text = "__Apply default decimals";
            this.cbCultureApplyByDefaultDigits.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.evApplyNumberOfDigitsByDefaultChanged);
            // cbCurrentCulture
            this.cbCurrentCulture.DropDownHeight = 106;
            this.cbCurrentCulture.Name = "cbCurrentCulture";
            this.cbCurrentCulture.Text = "comboBoxItem1";
            this.cbCurrentCulture.SelectedIndexChanged += new System.EventHandler(this.evCultureChanged);
            // itemContainer4
            this.itemContainer4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer4.Name = "itemContainer4";
            this.itemContainer4.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lCultureDecimal,
            this.tbCultureDecimalDigits,
            this.tbCultureDecimalSeparator});
            this.itemContainer4.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // lCultureDecimal
            this.lCultureDecimal.Name = "lCultureDecimal";
            this.lCultureDecimal.Text = "__Decimal";
            this.lCultureDecimal.Width = 80;
            // tbCultureDecimalDigits
            this.tbCultureDecimalDigits.Name = "tbCultureDecimalDigits";
            this.tbCultureDecimalDigits.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbCultureDecimalDigits.Text = "";
            this.tbCultureDecimalDigits.TextBoxWidth = 24;
            this.tbCultureDecimalDigits.WatermarkColor = System.Drawing.SystemColors.GrayText;
            this.tbCultureDecimalDigits.TextChanged += new System.EventHandler(this.evCultureDecimalDigitsChanged);
            // tbCultureDecimalSeparator
            this.tbCultureDecimalSeparator.Name = "tbCultureDecimalSeparator";
            this.tbCultureDecimalSeparator.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbCultureDecimalSeparator.Text = "";
            this.tbCultureDecimalSeparator.TextBoxWidth = 24;
            this.tbCultureDecimalSeparator.WatermarkColor = System.Drawing.SystemColors.GrayText;
            this.tbCultureDecimalSeparator.TextChanged += new System.EventHandler(this.evCultureDecimalSeparatorChanged);
            // itemContainer5
            this.itemContainer5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer5.Name = "itemContainer5";
            this.itemContainer5.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lCultureGroup,
            this.tbCultureGroupSeparator});
            this.itemContainer5.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // lCultureGroup
            this.lCultureGroup.Name = "lCultureGroup";
            this.lCultureGroup.Text = "__Group";
            this.lCultureGroup.Width = 109;
            // tbCultureGroupSeparator
            this.tbCultureGroupSeparator.Name = "tbCultureGroupSeparator";
            this.tbCultureGroupSeparator.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbCultureGroupSeparator.Text = "";
            this.tbCultureGroupSeparator.TextBoxWidth = 24;
            this.tbCultureGroupSeparator.WatermarkColor = System.Drawing.SystemColors.GrayText;
            this.tbCultureGroupSeparator.TextChanged += new System.EventHandler(this.evCultureGroupSeparatorChanged);
            // rbSettings
            this.rbSettings.AutoOverflowEnabled = true;
            this.rbSettings.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbSettings.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbSettings.ContainerControlProcessDialogKey = true;
            this.rbSettings.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbSettings.DragDropSupport = true;
            this.rbSettings.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer1});
            this.rbSettings.LicenseKey = "00000000-0000-0000-0000-000000000000";
            this.rbSettings.Location = new System.Drawing.Point(178, 0);
            this.rbSettings.Name = "rbSettings";
            this.rbSettings.Size = new System.Drawing.Size(160, 112);
            this.rbSettings.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.rbSettings.TabIndex = 2;
            this.rbSettings.Text = "__Settings";
            this.rbSettings.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbSettings.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // itemContainer1
            this.itemContainer1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer1.ItemSpacing = 2;
            this.itemContainer1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer1.Name = "itemContainer1";
            this.itemContainer1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lStartingLocation,
            this.cbStartingLocations,
            this.lContextLanguage,
            this.cbContextLanguages});
            this.itemContainer1.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // lStartingLocation
            this.lStartingLocation.Name = "lStartingLocation";
            this.lStartingLocation.PaddingTop = 5;
            this.lStartingLocation.Tag = "627";
            this.lStartingLocation.Text = "__Starting Location";
            this.lStartingLocation.Click += new System.EventHandler(this.OnStatingLocationClick);
            // cbStartingLocations
            this.cbStartingLocations.ComboWidth = 150;
            this.cbStartingLocations.DropDownHeight = 106;
            this.cbStartingLocations.Name = "cbStartingLocations";
            this.cbStartingLocations.Text = "cbStartingLocation";
            this.cbStartingLocations.SelectedIndexChanged += new System.EventHandler(this.evStartingLocationChanged);
            // lContextLanguage
            this.lContextLanguage.Name = "lContextLanguage";
            this.lContextLanguage.Tag = "628";
            this.lContextLanguage.Text = "__Context Language";
            this.lContextLanguage.Click += new System.EventHandler(this.OnContexteLanguageClick);
            // cbContextLanguages
            this.cbContextLanguages.DropDownHeight = 106;
            this.cbContextLanguages.Name = "cbContextLanguages";
            this.cbContextLanguages.Text = "cbContextLanguage";
            this.cbContextLanguages.SelectedIndexChanged += new System.EventHandler(this.evContextTreeLanguageChanged);
            // rbTools
            this.rbTools.AutoOverflowEnabled = true;
            this.rbTools.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbTools.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbTools.ContainerControlProcessDialogKey = true;
            this.rbTools.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbTools.DragDropSupport = true;
            this.rbTools.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnOpenSourceCode,
            this.btnOpenScriptHeader,
            this.btnEditName});
            this.rbTools.LicenseKey = "00000000-0000-0000-0000-000000000000";
            this.rbTools.Location = new System.Drawing.Point(3, 0);
            this.rbTools.Name = "rbTools";
            this.rbTools.Size = new System.Drawing.Size(175, 112);
            this.rbTools.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.rbTools.TabIndex = 1;
            this.rbTools.Text = "__Tools";
            this.rbTools.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbTools.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // btnOpenSourceCode
            this.btnOpenSourceCode.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenSourceCode.Image")));
            this.btnOpenSourceCode.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.btnOpenSourceCode.Name = "btnOpenSourceCode";
            this.btnOpenSourceCode.SubItemsExpandWidth = 14;
            this.btnOpenSourceCode.Tag = "629";
            this.btnOpenSourceCode.Text = "__Source code";
            this.btnOpenSourceCode.Click += new System.EventHandler(this.evOpenScriptReport);
            // btnOpenScriptHeader
            this.btnOpenScriptHeader.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenScriptHeader.Image")));
            this.btnOpenScriptHeader.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.btnOpenScriptHeader.Name = "btnOpenScriptHeader";
            this.btnOpenScriptHeader.SubItemsExpandWidth = 14;
            this.btnOpenScriptHeader.Tag = "631";
            this.btnOpenScriptHeader.Text = "__Script Header";
            this.btnOpenScriptHeader.Click += new System.EventHandler(this.evOpenScriptHeader);
            // btnEditName
            this.btnEditName.Image = ((System.Drawing.Image)(resources.GetObject("btnEditName.Image")));
            this.btnEditName.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.btnEditName.Name = "btnEditName";
            this.btnEditName.SubItemsExpandWidth = 14;
            this.btnEditName.Tag = "158";
            this.btnEditName.Text = "__Edit field name";
            this.btnEditName.Click += new System.EventHandler(this.evEditName);
            // _insertTabPanel
            this._insertTabPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this._insertTabPanel.Controls.Add(this.rbTranslation);
            this._insertTabPanel.Controls.Add(this.rbInlineScripts);
            this._insertTabPanel.Controls.Add(this._symbolsRibbonBar);
            this._insertTabPanel.Controls.Add(this._textRibbonBar);
            this._insertTabPanel.Controls.Add(this._headersAndFootersRibbonBar);
            this._insertTabPanel.Controls.Add(this._linksRibbonBar);
            this._insertTabPanel.Controls.Add(this._illustrationsRibbonBar);
            this._insertTabPanel.Controls.Add(this._tablesRibbonBar);
            this._insertTabPanel.Controls.Add(this._pagesRibbonBar);
            this._insertTabPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._insertTabPanel.Location = new System.Drawing.Point(0, 56);
            this._insertTabPanel.Name = "_insertTabPanel";
            this._insertTabPanel.Padding = new System.Windows.Forms.Padding(3, 0, 3, 2);
            this._insertTabPanel.Size = new System.Drawing.Size(1055, 114);
            this._insertTabPanel.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._insertTabPanel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._insertTabPanel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this._insertTabPanel.TabIndex = 2;
            // rbTranslation
            this.rbTranslation.AutoOverflowEnabled = true;
            this.rbTranslation.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbTranslation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbTranslation.ContainerControlProcessDialogKey = true;
            this.rbTranslation.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbTranslation.DragDropSupport = true;
            this.rbTranslation.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnAddTranslation,
            this.btnTranslationHighlight,
            this.btnTranslationExport,
            this.btnTranslationImport});
            this.rbTranslation.LicenseKey = "00000000-0000-0000-0000-000000000000";
            this.rbTranslation.Location = new System.Drawing.Point(772, 0);
            this.rbTranslation.Name = "rbTranslation";
            this.rbTranslation.Size = new System.Drawing.Size(225, 112);
            this.rbTranslation.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.rbTranslation.TabIndex = 10;
            this.rbTranslation.Text = "__Translation";
            this.rbTranslation.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbTranslation.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // btnAddTranslation
            this.btnAddTranslation.Image = ((System.Drawing.Image)(resources.GetObject("btnAddTranslation.Image")));
            this.btnAddTranslation.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.btnAddTranslation.Name = "btnAddTranslation";
            this.btnAddTranslation.SubItemsExpandWidth = 14;
            this.btnAddTranslation.Text = "__Insert";
            this.btnAddTranslation.Click += new System.EventHandler(this.evAddTranslationLabel);
            // btnTranslationHighlight
            this.btnTranslationHighlight.Image = ((System.Drawing.Image)(resources.GetObject("btnTranslationHighlight.Image")));
            this.btnTranslationHighlight.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.btnTranslationHighlight.Name = "btnTranslationHighlight";
            this.btnTranslationHighlight.SubItemsExpandWidth = 14;
            this.btnTranslationHighlight.Text = "__Highlight";
            this.btnTranslationHighlight.Click += new System.EventHandler(this.evTranslationHighlight);
            // btnTranslationExport
            this.btnTranslationExport.Image = ((System.Drawing.Image)(resources.GetObject("btnTranslationExport.Image")));
            this.btnTranslationExport.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.btnTranslationExport.Name = "btnTranslationExport";
            this.btnTranslationExport.SubItemsExpandWidth = 14;
            this.btnTranslationExport.Text = "__Export";
            this.btnTranslationExport.Click += new System.EventHandler(this.evTranslationExport);
            // btnTranslationImport
            this.btnTranslationImport.Image = ((System.Drawing.Image)(resources.GetObject("btnTranslationImport.Image")));
            this.btnTranslationImport.ImagePosition = DevComponents.DotNetBar.eImagePosition.Left;
            this.btnTranslationImport.Name = "btnTranslationImport";
            this.btnTranslationImport.SubItemsExpandWidth = 14;
            this.btnTranslationImport.Text = "__Import";
            this.btnTranslationImport.Click += new System.EventHandler(this.evTranslationImport);
            // rbInlineScripts
            this.rbInlineScripts.AutoOverflowEnabled = true;
            this.rbInlineScripts.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbInlineScripts.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbInlineScripts.ContainerControlProcessDialogKey = true;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
    }
}
