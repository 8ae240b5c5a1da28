/*
 * Keeps the report editor window's state and its ribbon, editor and panel controls, and implements
 * saving, printing and reading a stream into a byte array. Saving runs in two stages on shared
 * fields. First, while the editor view is active, it pushes the context tree's parameters into
 * Structure and rebuilds global data, report data, compiled output and report text in the working
 * data. Then, when asked to store, it copies the working data into the database data and, for
 * permanent-data sources, saves the description and stores the report with a history note. The
 * dirty flag and the asterisk in the window title are reset only after a store that reaches its
 * end.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using DevComponents.DotNetBar;
using Kernel.dotnet;
using Kernel.dotnet.cli.ReportGenerator;
using Kernel.dotnet.ReportGenerator;
using Presentation.Winforms.ReportGenerator.Localization;
using Kernel.dotnet.ReportGenerator.Autocomplete;
using Presentation.Winforms.ReportGenerator.Autocomplete;
using System.Resources;
using System.Linq;
using TXTextControl;
using Kernel.dotnet.ReportGenerator.HistoryRecover;
using System.Diagnostics.Eventing.Reader;
using Kernel.dotnet.ReportGenerator.CodeGenerator;
using static Kernel.dotnet.cli.ReportGenerator.ConfigurationTree.ConfigurationTree;

namespace Presentation.Winforms.ReportGenerator
{
    public partial class MainForm : Office2007RibbonForm, IDisposable
    {
        #region Private Variables...

        private bool _isTableSelected;
        private bool _isFrameSelected;
        private bool _isTextFieldSelected;

        /// <summary>
        /// Object that Save uses to write the description box text and to compress and store the
        /// report with a history entry; its last history text also prefills the history prompt.
        /// </summary>
        private HP_FormLanguageTextPtr _permenantData;
        /// <summary>
        /// Save overwrites this from the working data when it stores, and only after the working
        /// data has been rebuilt.
        /// </summary>
        private WYSIWYGDataPtr _databaseWYSIWYGData;
        /// <summary>
        /// Data being edited. Save writes the rebuilt global data, report data, compiled output and
        /// report text into it before it is copied to the database data.
        /// </summary>
        private WYSIWYGDataPtr _workingWYSIWYGData;
        /// <summary>
        /// Save rebuilds the working data from Structure only when this equals eDisplayMode.Editor;
        /// in any other view the working data is copied as it stands.
        /// </summary>
        private eDisplayMode _currentView;
        private eOpenMode _openMode;
        private bool _isExecutingReport;
        /// <summary>
        /// Unsaved-changes flag. Save sets it to false, and removes the asterisk from the title,
        /// only when a store reaches its end, so an empty history prompt or a failed store leaves
        /// it unchanged.
        /// </summary>
        private bool _isDirty;
        private bool _isReadOnly;
        private EventManager _eventManager;

        private ContextMenuReport _contextMenuReport;
        private FieldManager _fieldManager;
        #endregion

        #region Controls...

        private System.ComponentModel.IContainer components;
        private RibbonControl _ribbonControl;
        private RibbonPanel _homeTabPanel;
        private RibbonBar _editingRibbonBar;
        private ItemContainer _editingContainer;
        private RibbonBar _stylesRibbonBar;
        private RibbonBar _paragraphRibbonBar;
        private ButtonItem _leftAlignButton;
        private ButtonItem _centerAlignButton;
        private ButtonItem _rightAlignButton;
        private ButtonItem _justifyAlignButton;
        private ButtonItem _indentDecreaseButtonHome;
        private ButtonItem _indentIncreaseButtonHome;
        private RibbonBar _fontRibbonBar;
        private ItemContainer _itemContainer6;
        private ComboBoxItem _fontNameComboBox;
        private ComboBoxItem _fontSizeComboBox;
        private DevComponents.Editors.ComboItem _fontSizeComboItem8;
        private DevComponents.Editors.ComboItem _fontSizeComboItem9;
        private DevComponents.Editors.ComboItem _fontSizeComboItem10;
        private DevComponents.Editors.ComboItem _fontSizeComboItem11;
        private DevComponents.Editors.ComboItem _fontSizeComboItem12;
        private DevComponents.Editors.ComboItem _fontSizeComboItem14;
        private DevComponents.Editors.ComboItem _fontSizeComboItem16;
        private DevComponents.Editors.ComboItem _fontSizeComboItem18;
        private DevComponents.Editors.ComboItem _fontSizeComboItem20;
        private DevComponents.Editors.ComboItem _fontSizeComboItem22;
        private DevComponents.Editors.ComboItem _fontSizeComboItem24;
        private DevComponents.Editors.ComboItem _fontSizeComboItem26;
        private DevComponents.Editors.ComboItem _fontSizeComboItem28;
        private DevComponents.Editors.ComboItem _fontSizeComboItem36;
        private DevComponents.Editors.ComboItem _fontSizeComboItem48;
        private DevComponents.Editors.ComboItem _fontSizeComboItem72;
        private ButtonItem _boldButton;
        private ButtonItem _italicButton;
        private ButtonItem _underlinedButton;
        private ButtonItem _strikeThroughButton;
        private RibbonBar _clipboardRibbonBar;
        private ButtonItem _pasteButton;
        private ItemContainer _itemContainer4;
        private ButtonItem _cutButton;
        private ButtonItem _copyButton;
        private RibbonPanel _insertTabPanel;
        private RibbonBar _textRibbonBar;
        private RibbonBar _headersAndFootersRibbonBar;
        private RibbonBar _illustrationsRibbonBar;
        private RibbonBar _tablesRibbonBar;
        private RibbonBar _pagesRibbonBar;
        private RibbonPanel _pageLayoutTabPanel;
        private RibbonBar _pageSetupRibbonBar;
        private RibbonPanel _viewTabPanel;
        private RibbonBar _showRibbonBar;
        private RibbonBar _documentViewsRibbonBar;
        private RibbonTabItem _homeTab;
        private RibbonTabItem _insertTab;
        private RibbonTabItem _pageLayoutTab;
        private RibbonTabItem _viewTab;
        private ButtonItem _saveDocument;
        private ButtonItem _exportPDF;
        private ButtonItem _exportPlainText;
        private ButtonItem _exportASC;
        private ButtonItem _printButton;
        private ButtonItem _sendEmailButton;
        private ButtonItem _insertTableButton;
        private ButtonItem _findButtonItemHome;
        private ButtonItem _replaceButtonItemHome;
        private ButtonItem _stylesButtonItem;
        private ButtonItem _imageButton;
        private ButtonItem _columnsButton;
        private ButtonItem _pageBordersButton;
        private ItemContainer _itemContainer17;
        private CheckBoxItem _horizontalRulerCheckBox;
        private CheckBoxItem _verticalRulerCheckBox;
        private CheckBoxItem _statusBarCheckBox;
        private ButtonItem _marginsAndPaperButton;
        private ColorPickerDropDown _fontColorPickerDropDown;
        private ItemContainer _itemContainer13;
        private ItemContainer _itemContainer22;
        private ButtonItem _unorderedListButton;
        private ButtonItem _orderedListButton;
        private ItemContainer _itemContainer7;
        private ItemContainer _itemContainer11;
        private ItemContainer _itemContainer10;
        private ColorPickerDropDown _fontBackgroundPickerDropDown;
        /// <summary>
        /// Its text is saved as the report description when Save stores a permanent-data report.
        /// </summary>
        private System.Windows.Forms.TextBox _descriptionTextBox;
        private RibbonPanel _layoutTabRibbonPanel;
        public RibbonTabItemGroup _tableTabItemGroup;
        private RibbonTabItem _layoutTabItem;
        private ButtonItem _footerButton;
        private ButtonItem _editFooterButton;
        private ButtonItem _editHeaderButton;
        private ButtonItem _headerButton;
        private ButtonItem _pageLayoutButton;
        private ButtonItem _draftButton;
        private ButtonItem _zoomButton;
        private ButtonItem _zoom25Button;
        private ButtonItem _zoom50Button;
        private ButtonItem _zoom75Button;
        private ButtonItem _zoom100Button;
        private ButtonItem _zoom150Button;
        private ButtonItem _zoom200Button;
        private ButtonItem _zoom300Button;
        private ButtonItem _textFrameButton;
        private RibbonBar _mergeRibbonBar;
        private ButtonItem _mergeCellsButton;
        private ButtonItem _splitCellsButton;
        private ButtonItem _splitTableButton;
        private ButtonItem _splitTableAboveButton;
        private ButtonItem _splitTableBelowButton;
        private RibbonBar _rowsColumnsRibbonBar;
        private ButtonItem _deleteTableButton;
        private ButtonItem _deleteTableTableButton;
        private ButtonItem _deleteTableColumnsButton;
        private ButtonItem _deleteTableRowsButton;
        private ButtonItem _deleteTableCellsButton;
        private ButtonItem _deleteTableShiftCellsLeftButton;
        private ButtonItem _deleteTableDeleteEntireRowButton;
        private ButtonItem _deleteTableDeleteEntireColumnButton;
        private ButtonItem _insertRowAboveButton;
        private ButtonItem _insertRowBelowButton;
        private ButtonItem _insertColumnLeftButton;
        private ButtonItem _insertColumnRightButton;
        private RibbonBar _tableRibbonBar;
        private ButtonItem _selectTableButton;
        private ButtonItem _selectTableTableButton;
        private ButtonItem _selectCellButton;
        private ButtonItem _selectColumnButton;
        private ButtonItem _selectRowButton;
        private ButtonItem _tableSettingsButton;
        private ButtonItem _insertBookmarkButton;
        private ButtonItem _deleteBookmarkButton;
        private RibbonBar _tableAlignmentRibbonBar;
        private ItemContainer _itemContainer9;
        private ItemContainer _itemContainer12;
        private ButtonItem _topLeftButton;
        private ButtonItem _topCenterButton;
        private ButtonItem _topRightButton;
        private ItemContainer _itemContainer14;
        private ItemContainer _itemContainer15;
        private ButtonItem _topJustifiedButton;
        private ButtonItem _middleLeftButton;
        private ButtonItem _middleCenterButton;
        private ButtonItem _middleRightButton;
        private ButtonItem _middleJustifiedButton;
        private ButtonItem _bottomLeftButton;
        private ButtonItem _bottomCenterButton;
        private ButtonItem _bottomRightButton;
        private ButtonItem _bottomJustifiedButton;
        private System.Windows.Forms.Button _descriptionButton;
        private System.Windows.Forms.Button _historyButton;
        private ButtonItem _pageNumberButton;
        private ButtonItem _insertPageNumberButton;
        private ButtonItem _insertNumberOfPagesButton;
        private ButtonItem _removePageNumbersButton;
        private ButtonItem _resetPageNumbersButton;
        private ButtonItem _tabsButton;
        private ButtonItem _controlCharsButton;
        private ItemContainer _itemContainer18;
        private ButtonItem _fontSizeIncreaseButton;
        private ButtonItem _fontSizeDecreaseButton;
        private ItemContainer _itemContainer19;
        private ButtonItem _subIndexButton;
        private ItemContainer _itemContainer20;
        private ItemContainer _itemContainer21;
        private ItemContainer _itemContainer24;
        private ButtonItem _lineSpacingButton;
        private ButtonItem _lineSpace10Button;
        private ButtonItem _lineSpace115Button;
        private ButtonItem _lineSpace15Button;
        private ButtonItem _lineSpace20Button;
        private ButtonItem _lineSpace25Button;
        private ButtonItem _lineSpace30Button;
        private ItemContainer _itemContainer25;
        private ItemContainer _itemContainer26;
        private ItemContainer _itemContainer27;
        private ItemContainer _itemContainer23;
        private ItemContainer _itemContainer28;
        private ItemContainer _itemContainer5;
        private ButtonItem _paragraphSettingsButton;
        private ItemContainer _itemContainer16;
        private ButtonItem _bordersButton;
        private ButtonItem _leftBorderButton;
        private ButtonItem _topBorderButton;
        private ButtonItem _rightBorderButton;
        private ButtonItem _bottomBorderButton;
        private ButtonItem _outsideBordersButton;
        private ButtonItem _allBordersButton;
        private ButtonItem _insideHorizontalBorderButton;
        private ButtonItem _insideVerticalBorderButton;
        private ButtonItem _superIndexButton;
        private ButtonItem _noBordersButton;
        private RibbonTabItem _objectFormatTabItem;
        private RibbonTabItem _codeEditorTabItem;
        private RibbonTabItemGroup _codeEditorTabItemGroup;
        private ButtonItem _objectPropertiesButton;
        private ButtonItem _objectPositionButton;
        private ButtonItem _objectSendToBackButton;
        private ButtonItem _objectBringToFrontButton;
        private ButtonItem _objectWrapTextButton;
        private ButtonItem _objectLeftPositionButton;
        private ButtonItem _objectCenterPositionButton;
        private ButtonItem _objectRightPositionButton;
        private ButtonItem _objectWrapInLineWithTextButton;
        private ButtonItem _objectWrapTopAndBottomButton;
        private ButtonItem _objectWrapSquareButton;
        private ButtonItem _objectWrapBehindTextButton;
        private ButtonItem _objectWrapInFrontOfTextButton;
        private ButtonItem _objectSendBackwardButton;
        private ButtonItem _objectSendBehindTextButton;
        private ButtonItem _objectBringForwardButton;
        private ButtonItem _objectBringInFrontOfTextButton;
        private RibbonTabItemGroup _objectTabItemGroup;
        private ButtonItem _oneColumnButtonItem;
        private ButtonItem _twoColumnsButtonItem;
        private ButtonItem _threeColumnsButtonItem;
        private ButtonItem _moreColumnsButtonItem;
        private ButtonItem _orientationButtonItem;
        private ButtonItem _portraitButtonItem;
        private ButtonItem _landscapeButtonItem;
        private ButtonItem _breaksButtonItem;
        private ButtonItem _breakPageButtonItem;
        private ButtonItem _breakColumnButtonItem;
        private ButtonItem _breakTextWrappingButtonItem;
        private ButtonItem _breakNextPageButtonItem;
        private ButtonItem _breakContinousButtonItem;
        private ButtonItem _showTextFrameMarkerLinesButtonItem;
        private ButtonItem _blankPageButton;
        private ButtonItem _removeHeaderButton;
        private ButtonItem _removeFooterButton;
        private RibbonBar _symbolsRibbonBar;
        private ButtonItem _insertSymbolButton;
        private GalleryContainer _symbolGalleryContainer;
        private ButtonItem _goToButtonHome;
        private GalleryContainer _unorderedListGalleryContainer;
        private ButtonItem _unorderedListDiscButton;
        private ButtonItem _unorderedListDashButton;
        private ButtonItem _unorderedListAsteriskButton;
        private ButtonItem _unorderedListDiamondButton;
        private ButtonItem _unorderedListArrowButton;
        private ButtonItem _formatBulletsButton;
        private GalleryContainer _numberedListGalleryContainer;
        private ButtonItem _formatNumberedListsButton;
        private ButtonItem _orderedList123Button;
        private ButtonItem _orderedListABCLowerButton;
        private ButtonItem _orderedListICapitalButton;
        private ButtonItem _orderedListILowerButton;
        private System.Windows.Forms.Panel pMain;
        private TXTextControl.RulerBar _verticalRulerBar;
        private TXTextControl.RulerBar _horizontalRulerBar;
        private TXTextControl.StatusBar _statusBar;
        private RibbonBar _linksRibbonBar;
        private ButtonItem _hyperlinkButton;
        private ButtonItem _removeHyperlinkButton;
        private ButtonItem _structuredListButton;
        private GalleryContainer _structuredListGalleryContainer;
        private ButtonItem _formatStructuredListButton;
        private ButtonItem _structuredList123Button;
        private ButtonItem _structuredListABCCapitalButton;
        private ButtonItem _structuredListABCLowerButton;
        private ButtonItem _structuredListICapitalButton;
        private ButtonItem _structuredListILowerButton;
        private ButtonItem _orderedListABCCapitalButton;
        private GalleryContainer _stylesGalleryContainer;
        private ButtonItem _manageStylesButton;
        private RibbonPanel _formatTabRibbonPanel;
        private RibbonPanel _codeEditorTabRibbonPanel;
        private RibbonBar _objectArrangeRibbonBar;
        private System.Windows.Forms.SplitContainer scMain;
        private StyleManager _styleManager;
        private RibbonTabItemGroup _reportingToolsTabItemGroup;
        /// <summary>
        /// Source of the parameters that Save passes to Structure.UpdateDefinitions, after first
        /// calling SaveData on it.
        /// </summary>
        private ContextTree.ReportTreeControl _contextTreeControl;
        private ButtonItem _customZoomButton;
        private ButtonItem _currentTranslationButton;
        private System.Windows.Forms.Button _expandCollapseContextTree;
        private System.Windows.Forms.ToolTip _toolTip;
        private ButtonItem _editReportButton;
        private ButtonItem _viewReportButton;
        private System.Windows.Forms.Panel _textControlContainerPanel;
        private RibbonPanel _fileTabPanel;
        private RibbonTabItem _fileTab;
        /// <summary>
        /// Print sends this control's document to print, with the form's caption as the argument.
        /// </summary>
        private MyTextControl _textControl;
        private System.Windows.Forms.ImageList il16x16;
        private System.Windows.Forms.Label _descriptionLabel;
        private RibbonBar rbTools;
        private ButtonItem btnEditName;
        private ButtonItem _tableGridLinesButton;
        private DevComponents.Editors.ComboItem _fontSizeComboItem3;
        private DevComponents.Editors.ComboItem _fontSizeComboItem4;
        private DevComponents.Editors.ComboItem _fontSizeComboItem5;
        private DevComponents.Editors.ComboItem _fontSizeComboItem6;
        private DevComponents.Editors.ComboItem _fontSizeComboItem7;
        private ButtonItem _btnShowVariableNames;
        private ErrorPanel errorPanel;
        private DevComponents.Editors.ComboItem _fontSizeComboItem1;
        private DevComponents.Editors.ComboItem _fontSizeComboItem2;
        private ButtonItem _clearFormattingButton;
        private ButtonItem _insideBordersButton;
        private RibbonBar rbSettings;
        private System.Windows.Forms.ImageList ilStartingLocation;
        private TabControlCustom tcMain;
        private TabPageReportGenerator tpReport;
        private System.Windows.Forms.Panel pDescription;
        private System.Windows.Forms.ImageList ilExpandCollapse;
        private RibbonBar _columnSizeRibbonBar;
        private ItemContainer _itemContainer29;
        private ItemContainer _itemContainer30;
        private ItemContainer _itemContainer31;
        private LabelItem _lbImageSizeColumn;
        private TextBoxItem _tbSizeColumn;
        private ButtonItem btnOpenScriptHeader;
        private ButtonItem btnOpenSourceCode;
        private ItemContainer itemContainer1;
        private LabelItem lStartingLocation;
        private LabelItem lContextLanguage;
        private ComboBoxItem cbStartingLocations;
        private ComboBoxItem cbContextLanguages;
        private ButtonItem _exportDOC;
        private ButtonItem _exportTxTextControl;
        private ButtonItem _exportRTF;
        private RibbonBar _searchRibbonBarCodeEditor;
        private ItemContainer itemContainer3;
        private ButtonItem _findButtonItemCodeEditor;
        private ButtonItem _replaceButtonItemCodeEditor;
        private ButtonItem _compileSaveDocument;
        private RibbonBar _indentRibbonBarCodeEditor;
        private ItemContainer itemContainer11;
        private ButtonItem _indentDecreaseButtonCodeEditor;
        private ButtonItem _indentIncreaseButtonCodeEditor;
        private RibbonBar _paragraphRibbonBarCodeEditor;
        private ButtonItem _commentCodeButton;
        private ButtonItem _uncommentCodeButton;
        private ButtonItem _braceCodeButton;
        private ButtonItem _autoIndentButtonCodeEditor;
        private RibbonBar rbInlineScripts;
        private RibbonBar rbTranslation;
        private ButtonItem btnInsertInlineScript;
        private ButtonItem btnRemoveInlineScript;
        private ButtonItem btnAddTranslation;
        private ButtonItem btnLabelsReport;
        private ButtonItem btnRemoveLabelsReport;
        private System.Windows.Forms.SplitContainer scTextControlAndErrors;
        private RibbonBar rbDEBUG;
        private ButtonItem biGenerateTranslate;
        private ButtonItem btnTranslationHighlight;
        private ButtonItem btnTranslationExport;
        private ButtonItem btnTranslationImport;
        private ButtonItem biApplyTranslationID;
        private ButtonItem biTextsLister;
        private ButtonItem biExportAllTranslations;
        private ButtonItem biImportAllTranslations;
        private ButtonItem biCompileAllReports;
        private ButtonItem biCopyDataFrom;
        private ButtonItem biDataHistory;
        private RibbonBar rbCulture;
        private ItemContainer itemContainer2;
        private ComboBoxItem cbCurrentCulture;
        private ItemContainer itemContainer4;
        private LabelItem lCultureDecimal;
        private TextBoxItem tbCultureDecimalDigits;
        private TextBoxItem tbCultureDecimalSeparator;
        private ItemContainer itemContainer5;
        private LabelItem lCultureGroup;
        private TextBoxItem tbCultureGroupSeparator;
        private CheckBoxItem cbCultureApplyByDefaultDigits;

        #endregion

        #region Private Methods...
        /// <summary>
        /// Returns true on success and false only when the history prompt is left empty or the
        /// compressed store fails. Exceptions from the rebuild stage are not caught and reach the
        /// caller after the wait form closes. With store false it only refreshes the working data
        /// and returns true, without touching the database data or the dirty flag.
        /// </summary>
        internal Boolean Save(Boolean store)
        {
            // try/finally without catch: the wait form closes even if compiling or writing throws,
            // and in that case nothing below runs, so neither copy is stored.
            try
            {
                String msg = Loc.Translate(458, "__Saving report..");
                WaitForm.ShowForm(Loc.Translate(347, "__Processing document"), Loc.Translate(348, "__Please wait"),msg);
                // In other views this block is skipped and the working data keeps whatever it
                // already holds.
                if (this._currentView == eDisplayMode.Editor)
                {
                    // Tree data is saved first and its current parameters are read afterwards, so
                    // the definitions handed to Structure reflect the tree's state at save time.
                    _contextTreeControl.SaveData();
                    Structure.UpdateDefinitions(_contextTreeControl.GetCurrentParameters());
                    // DataToBuffer runs before the Write, Compile and Extract calls below, which
                    // all read from Structure after this update.
                    Structure.DataToBuffer();
                    // data names the working data; every setter below targets it, not the database
                    // data.
                    WYSIWYGDataPtr data = _workingWYSIWYGData;
                    data.SetGlobalData(Structure.WriteGlobal());
                    data.SetReportData(Structure.WriteReport());
                    // The compiled output of the whole Structure is stored alongside the report
                    // data; if compiling throws, the finally closes the wait form and Save ends
                    // with that exception.
                    data.SetReportDLL(CodeCompiler.CompileStructure(Structure, null));
                    data.SetReportText(Structure.ExtractBinary());
                }
            }
            finally
            {
                // Runs on success and on exception, so the wait form is not left open by this
                // method.
                WaitForm.CloseForm();
            }

            // Storing is skipped when store is false; the method then returns true with only the
            // working data refreshed.
            if (store)
            {
                // The database data is overwritten before any permanent-data checks, so it already
                // holds the new content even if Save returns false further down.
                _workingWYSIWYGData.CopyTo(_databaseWYSIWYGData);

                // Only permanent-data sources get the description, history and compressed store;
                // other sources finish right after the copy.
                if (SourceMode == eSource.PermanentDataID)
                {
                    // Stays null when the history prompt is skipped, and null is then what
                    // CompressAndStoreWithHistory receives.
                    String sHistory = null;
                    // The description is saved before the history prompt, so it is written even
                    // when the prompt is then left empty.
                    _permenantData.SaveDescription(_descriptionTextBox.Text, false);
                    // The history prompt appears only for non-client source IDs and when the
                    // REPORT section's DisableHistoryRequestWhenSaving setting is false, which is
                    // also the value used when the setting is absent.
                    if (!SourceID.IsClient() && !HN_ConfigurationFile.GetINIBool("REPORT", "DisableHistoryRequestWhenSaving", false))
                    {

                        // The input box is prefilled with the last history entry; it returns an
                        // empty string when cancelled, which the check below treats like an empty
                        // entry.
                        sHistory = Microsoft.VisualBasic.Interaction.InputBox(Loc.Translate(868, "__Explain changes made on the report"), Loc.Translate(867, "__History"), _permenantData.GetLastHistory());
                        // Empty or cancelled input aborts with false. The dirty flag stays set,
                        // while the database data and the description have already been updated.
                        if (string.IsNullOrEmpty(sHistory))
                        {
                            MessageBox.Show(Loc.Translate(869, "__History is mandatory on non-K reports"));
                            return false;
                        }
                    }
                    // A false result from the compressed store aborts Save with false and keeps
                    // the dirty flag set.
                    if (!this._permenantData.CompressAndStoreWithHistory(sHistory))
                    {
                        MessageBox.Show(Loc.Translate(566, "__Cannot save the text for the current language"));
                        return false;
                    }

                }

                // Reached for any source mode once the store part completes; the title loses its
                // unsaved marker at the same time.
                _isDirty = false; // we just saved the document
                RemoveAsteriskFromWindowTitle();
            }

            // true also covers the store-false path, where only the working data was refreshed.
            return true;
        }

        /// <summary>
        /// Passes the form's caption to the text control's Print.
        /// </summary>
        internal void Print()
        {
            _textControl.Print(Text);
        }

        #endregion


        /// <summary>
        /// Reads the given stream from its current position to the end and returns all its bytes,
        /// or null on any failure.
        /// </summary>
        internal static byte[] GetBinaryResourceByName(Stream resourceStream)
        {
            // ret is a 4096-byte scratch buffer reused for each read, not the result.
            byte[] ret = new byte[4096];
            try
            {
                // The memory stream collects the chunks and grows as needed, so the total size
                // does not have to be known in advance.
                using (MemoryStream buffer = new MemoryStream())
                {
                    // Disposing the BinaryReader also closes the passed stream, so the caller
                    // cannot read from it afterwards.
                    using (BinaryReader reader = new BinaryReader(resourceStream))
                    {
                        int read;
                        // Example: a 10000-byte stream yields reads of 4096, 4096 and 1808 bytes,
                        // then a read of 0 ends the loop.
                        while ((read = reader.Read(ret, 0, ret.Length)) > 0)
                        {
                            buffer.Write(ret, 0, read);
                        }
                        // ToArray returns exactly the bytes written, 10000 in the example, not a
                        // multiple of 4096.
                        return buffer.ToArray();
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure, including a null stream that makes the BinaryReader constructor
                // throw, shows the error text in a message box and returns null, so callers must
                // check for null.
                MessageBox.Show(e.Message, "Binary Resources", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }
    }
}
