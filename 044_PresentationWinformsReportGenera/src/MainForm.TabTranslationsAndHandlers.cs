using DevComponents.DotNetBar;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Presentation.Winforms.Torritor.GUI;
using DevComponents.Editors;
using Kernel.dotnet.cli.ReportGenerator;
using Kernel.dotnet.ReportGenerator.Interfaces;
using Kernel.dotnet.ErrorManager;

namespace Presentation.Winforms.ReportGenerator
{
    /// <summary>
    /// The main form of the interface.
    /// </summary>
    public partial class MainForm : Office2007RibbonForm
    {
        #region MainForm translation task forces

        /// <summary>
        /// Translate all visible elements of the page-setup ribbon bar.
        /// </summary>
        private void TranslatePageSetupRibbonBar()
        {
            // Each call passes the control's current text as the second argument, along with the
            // string ID.
            _pageSetupRibbonBar.Text = Loc.Translate(ID_StringTranslations.Page_1_Setup___247, _pageSetupRibbonBar.Text);
            _marginsAndPaperButton.Text = Loc.Translate(ID_StringTranslations.Margins_and_Paper___248, _marginsAndPaperButton.Text);
            _orientationButtonItem.Text = Loc.Translate(ID_StringTranslations.Orientation___249, _orientationButtonItem.Text);
            _portraitButtonItem.Text = Loc.Translate(ID_StringTranslations.Portrait___250, _portraitButtonItem.Text);
            _landscapeButtonItem.Text = Loc.Translate(ID_StringTranslations.Landscape___251, _landscapeButtonItem.Text);
            // Columns___36 is also used for the delete-columns button, so changing this string
            // changes both labels.
            _columnsButton.Text = Loc.Translate(ID_StringTranslations.Columns___36, _columnsButton.Text);
            _oneColumnButtonItem.Text = Loc.Translate(ID_StringTranslations.One_Column___252, _oneColumnButtonItem.Text);
            _twoColumnsButtonItem.Text = Loc.Translate(ID_StringTranslations.Two_Columns___253, _twoColumnsButtonItem.Text);
            _threeColumnsButtonItem.Text = Loc.Translate(ID_StringTranslations.Three_Columns___254, _threeColumnsButtonItem.Text);
            _moreColumnsButtonItem.Text = Loc.Translate(ID_StringTranslations.More_Columns___255, _moreColumnsButtonItem.Text);
            _breaksButtonItem.Text = Loc.Translate(ID_StringTranslations.Breaks___256, _breaksButtonItem.Text);
            _breakPageButtonItem.Text = Loc.Translate(ID_StringTranslations.Page___257, _breakPageButtonItem.Text);
            // Column___48 is shared with the select-column button in the table layout bar.
            _breakColumnButtonItem.Text = Loc.Translate(ID_StringTranslations.Column___48, _breakColumnButtonItem.Text);
            _breakTextWrappingButtonItem.Text = Loc.Translate(ID_StringTranslations.Text_Wrapping___259, _breakTextWrappingButtonItem.Text);
            _breakNextPageButtonItem.Text = Loc.Translate(ID_StringTranslations.Next_Page___260, _breakNextPageButtonItem.Text);
            _breakContinousButtonItem.Text = Loc.Translate(ID_StringTranslations.Continous___261, _breakContinousButtonItem.Text);
            _pageBordersButton.Text = Loc.Translate(ID_StringTranslations.Page_Borders___87, _pageBordersButton.Text);
            btnLabelsReport.Text = Loc.Translate(ID_StringTranslations.LabelsReport___549, btnLabelsReport.Text);
            btnRemoveLabelsReport.Text = Loc.Translate(ID_StringTranslations.Removelabelsreport___270, btnRemoveLabelsReport.Text);
        }

        /// <summary>
        /// Translate all visible elements of the view tab.
        /// </summary>
        private void TranslateViewTab()
        {
            _viewTab.Text = Loc.Translate(ID_StringTranslations.View___98, _viewTab.Text);
            // The tab title is set first, then each ribbon bar inside the tab. Every call sets
            // different controls.
            TranslateDocumentViewsRibbonBar();
            TranslateShowRibbonBar();
        }

        /// <summary>
        /// Translate all visible elements of the document views ribbon bar.
        /// </summary>
        private void TranslateDocumentViewsRibbonBar()
        {
            _documentViewsRibbonBar.Text = Loc.Translate(ID_StringTranslations.Document_Views___81, _documentViewsRibbonBar.Text);
            _pageLayoutButton.Text = Loc.Translate(ID_StringTranslations.Page_Layout___82, _pageLayoutButton.Text);
            _draftButton.Text = Loc.Translate(ID_StringTranslations.Draft___83, _draftButton.Text);
            _zoomButton.Text = Loc.Translate(ID_StringTranslations.Zoom___84, _zoomButton.Text);
            _customZoomButton.Text = Loc.Translate(ID_StringTranslations.CustomZoom___336, _customZoomButton.Text);
        }

        /// <summary>
        /// Translate all visible elements of the show ribbon bar.
        /// </summary>
        private void TranslateShowRibbonBar()
        {
            _showRibbonBar.Text = Loc.Translate(ID_StringTranslations.Show___80, _showRibbonBar.Text);
            _horizontalRulerCheckBox.Text = Loc.Translate(ID_StringTranslations.__Horizontal_ruler___314, _horizontalRulerCheckBox.Text);
            _verticalRulerCheckBox.Text = Loc.Translate(ID_StringTranslations.__Vertical_ruler___315, _verticalRulerCheckBox.Text);
            _statusBarCheckBox.Text = Loc.Translate(ID_StringTranslations.__Statusbar___316, _statusBarCheckBox.Text);
            _btnShowVariableNames.Text = Loc.Translate(ID_StringTranslations.__Variable_names___625, _btnShowVariableNames.Text);
            _tableGridLinesButton.Text = Loc.Translate(ID_StringTranslations.Gridlines___50, _tableGridLinesButton.Text);
        }

        /// <summary>
        /// Translate all elements of the table tools group.
        /// </summary>
        private void TranslateTableToolsGroup()
        {
            _tableTabItemGroup.GroupTitle = Loc.Translate(ID_StringTranslations.Table_Tools___312, _tableTabItemGroup.GroupTitle);
            // The table-tools group translates only its layout tab. The five bars of that tab are
            // handled in TranslateLayoutTab.
            TranslateLayoutTab();
        }

        /// <summary>
        /// Translate all visible elements of the layout tab.
        /// </summary>
        private void TranslateLayoutTab()
        {
            _layoutTabItem.Text = Loc.Translate(ID_StringTranslations.Layout___99, _layoutTabItem.Text);
            TranslateTableLayoutRibbonBar();
            TranslateTableRowsColumnsRibbonBar();
            TranslateTableMergeRibbonBar();
            TranslateTableAlignmentRibbonBar();
            TranslateTableColumnsSizeRibbonBar();
        }

        /// <summary>
        /// Translate all visible elements of the table layout ribbon bar.
        /// </summary>
        private void TranslateTableLayoutRibbonBar()
        {
            // Table___24 labels this bar and the select-table and delete-table items, so one edit
            // to it changes all three.
            _tableRibbonBar.Text = Loc.Translate(ID_StringTranslations.Table___24, _tableRibbonBar.Text);
            _selectTableButton.Text = Loc.Translate(ID_StringTranslations.Select___46, _selectTableButton.Text);
            _selectTableTableButton.Text = Loc.Translate(ID_StringTranslations.Table___24, _selectTableTableButton.Text);
            _selectCellButton.Text = Loc.Translate(ID_StringTranslations.Cell___47, _selectCellButton.Text);
            _selectColumnButton.Text = Loc.Translate(ID_StringTranslations.Column___48, _selectColumnButton.Text);
            _selectRowButton.Text = Loc.Translate(ID_StringTranslations.Row___49, _selectRowButton.Text);
            _tableSettingsButton.Text = Loc.Translate(ID_StringTranslations.TableProperties___51, _tableSettingsButton.Text);
        }

        /// <summary>
        /// Translate all visible elements of the table rows and columns ribbon bar.
        /// </summary>
        private void TranslateTableRowsColumnsRibbonBar()
        {
            _rowsColumnsRibbonBar.Text = Loc.Translate(ID_StringTranslations.Rows_and_Columns___34, _rowsColumnsRibbonBar.Text);
            _deleteTableButton.Text = Loc.Translate(ID_StringTranslations.Delete___35, _deleteTableButton.Text);
            _deleteTableTableButton.Text = Loc.Translate(ID_StringTranslations.Table___24, _deleteTableTableButton.Text);
            _deleteTableColumnsButton.Text = Loc.Translate(ID_StringTranslations.Columns___36, _deleteTableColumnsButton.Text);
            _deleteTableRowsButton.Text = Loc.Translate(ID_StringTranslations.Rows___37, _deleteTableRowsButton.Text);
            _deleteTableCellsButton.Text = Loc.Translate(ID_StringTranslations.Cells___38, _deleteTableCellsButton.Text);
            _deleteTableShiftCellsLeftButton.Text = Loc.Translate(ID_StringTranslations.Shift_Cells_Left___39, _deleteTableShiftCellsLeftButton.Text);
            _deleteTableDeleteEntireRowButton.Text = Loc.Translate(ID_StringTranslations.Delete_Entire_Row___40, _deleteTableDeleteEntireRowButton.Text);
            _deleteTableDeleteEntireColumnButton.Text = Loc.Translate(ID_StringTranslations.Delete_Entire_Column___41, _deleteTableDeleteEntireColumnButton.Text);
            _insertRowAboveButton.Text = Loc.Translate(ID_StringTranslations.Insert_Above___42, _insertRowAboveButton.Text);
            _insertRowBelowButton.Text = Loc.Translate(ID_StringTranslations.Insert_Below___43, _insertRowBelowButton.Text);
            _insertColumnLeftButton.Text = Loc.Translate(ID_StringTranslations.Insert_Left___44, _insertColumnLeftButton.Text);
            _insertColumnRightButton.Text = Loc.Translate(ID_StringTranslations.Insert_Right___45, _insertColumnRightButton.Text);
        }

        /// <summary>
        /// Translate all visible elements of the table merge ribbon bar.
        /// </summary>
        private void TranslateTableMergeRibbonBar()
        {
            _mergeRibbonBar.Text = Loc.Translate(ID_StringTranslations.Merge___28, _mergeRibbonBar.Text);
            _mergeCellsButton.Text = Loc.Translate(ID_StringTranslations.Merge_Cells___29, _mergeCellsButton.Text);
            _splitCellsButton.Text = Loc.Translate(ID_StringTranslations.Split_Cells___30, _splitCellsButton.Text);
            _splitTableButton.Text = Loc.Translate(ID_StringTranslations.Split_Table___31, _splitTableButton.Text);
            _splitTableAboveButton.Text = Loc.Translate(ID_StringTranslations.Split_Table_Above___32, _splitTableAboveButton.Text);
            _splitTableBelowButton.Text = Loc.Translate(ID_StringTranslations.Split_Table_Below___33, _splitTableBelowButton.Text);
        }

        /// <summary>
        /// Translate all visible elements of the table alignment ribbon bar.
        /// </summary>
        private void TranslateTableAlignmentRibbonBar()
        {
            _tableAlignmentRibbonBar.Text = Loc.Translate(ID_StringTranslations.Alignment___27, _tableAlignmentRibbonBar.Text);
            // Tooltips get a fixed literal as the second argument instead of their current value,
            // so re-running this method gives the same result whatever the tooltip holds now.
            _topLeftButton.Tooltip = Loc.Translate(ID_StringTranslations.__Top_left__440, "__Top left");
            _topCenterButton.Tooltip = Loc.Translate(ID_StringTranslations.__Top_center__441, "__Top center");
            _topRightButton.Tooltip = Loc.Translate(ID_StringTranslations.__Top_right__442, "__Top right");
            _topJustifiedButton.Tooltip = Loc.Translate(ID_StringTranslations.__Top_justified__443, "__Top justified");
            _middleLeftButton.Tooltip = Loc.Translate(ID_StringTranslations.__Middle_left__444, "__Middle left");
            _middleCenterButton.Tooltip = Loc.Translate(ID_StringTranslations.__Middle_center__445, "__Middle center");
            _middleRightButton.Tooltip = Loc.Translate(ID_StringTranslations.__Middle_right__446, "__Middle right");
            _middleJustifiedButton.Tooltip = Loc.Translate(ID_StringTranslations.__Middle_justified__447, "__Middle justified");
            _bottomLeftButton.Tooltip = Loc.Translate(ID_StringTranslations.__Bottom_left__448, "__Bottom left");
            _bottomCenterButton.Tooltip = Loc.Translate(ID_StringTranslations.__Bottom_center__449, "__Bottom center");
            _bottomRightButton.Tooltip = Loc.Translate(ID_StringTranslations.__Bottom_right__450, "__Bottom right");
            _bottomJustifiedButton.Tooltip = Loc.Translate(ID_StringTranslations.__Bottom_justified__451, "__Bottom justified");
        }

        /// <summary>
        /// Translate all elements of the object tools group.
        /// </summary>
        private void TranslateObjectToolsGroup()
        {
            _objectTabItemGroup.GroupTitle = Loc.Translate(ID_StringTranslations.Object_Tools___313, _objectTabItemGroup.GroupTitle);
            // The group title is set first, then the format and arrange tabs.
            TranslateObjectFormatTab();
            TranslateObjectArrangeTab();
        }

        /// <summary>
        /// Translate all elements of the object format tab.
        /// </summary>
        private void TranslateObjectFormatTab()
        {
            // Only the tab caption of the format tab is translated here.
            _objectFormatTabItem.Text = Loc.Translate(ID_StringTranslations.Format___297, _objectFormatTabItem.Text);
        }

        /// <summary>
        /// Translate all elements of the arrange tab.
        /// </summary>
        private void TranslateObjectArrangeTab()
        {
            _objectArrangeRibbonBar.Text = Loc.Translate(ID_StringTranslations.Arrange___274, _objectArrangeRibbonBar.Text);
            _objectPositionButton.Text = Loc.Translate(ID_StringTranslations.Position___275, _objectPositionButton.Text);
            _objectLeftPositionButton.Text = Loc.Translate(ID_StringTranslations.Left___148, _objectLeftPositionButton.Text);
            _objectCenterPositionButton.Text = Loc.Translate(ID_StringTranslations.Center___277, _objectCenterPositionButton.Text);
            _objectRightPositionButton.Text = Loc.Translate(ID_StringTranslations.Right___150, _objectRightPositionButton.Text);
            _objectSendToBackButton.Text = Loc.Translate(ID_StringTranslations.SendToBack___279, _objectSendToBackButton.Text);
            _objectSendBackwardButton.Text = Loc.Translate(ID_StringTranslations.SendBackward___281, _objectSendBackwardButton.Text);
            _objectSendBehindTextButton.Text = Loc.Translate(ID_StringTranslations.SendBehindText___282, _objectSendBehindTextButton.Text);
            _objectBringToFrontButton.Text = Loc.Translate(ID_StringTranslations.BringToFront___283, _objectBringToFrontButton.Text);
            _objectBringForwardButton.Text = Loc.Translate(ID_StringTranslations.BringForward___285, _objectBringForwardButton.Text);
            _objectBringInFrontOfTextButton.Text = Loc.Translate(ID_StringTranslations.BringInFrontOfText___286, _objectBringInFrontOfTextButton.Text);
            _objectWrapTextButton.Text = Loc.Translate(ID_StringTranslations.WrapText___287, _objectWrapTextButton.Text);
            _objectWrapInLineWithTextButton.Text = Loc.Translate(ID_StringTranslations.InLineWithText___288, _objectWrapInLineWithTextButton.Text);
            _objectWrapTopAndBottomButton.Text = Loc.Translate(ID_StringTranslations.TopAndBottom___289, _objectWrapTopAndBottomButton.Text);
            _objectWrapSquareButton.Text = Loc.Translate(ID_StringTranslations.Square___290, _objectWrapSquareButton.Text);
            _objectWrapBehindTextButton.Text = Loc.Translate(ID_StringTranslations.BehindText___291, _objectWrapBehindTextButton.Text);
            _objectWrapInFrontOfTextButton.Text = Loc.Translate(ID_StringTranslations.InFrontOfText___292, _objectWrapInFrontOfTextButton.Text);
        }

        /// <summary>
        /// Translate all visible elements of the column size ribbon bar
        /// </summary>
        private void TranslateTableColumnsSizeRibbonBar()
        {
            // This bar uses Columns___684, not the Columns___36 key used by the page-setup and
            // delete buttons, so the two "Columns" labels can be translated apart.
            _columnSizeRibbonBar.Text = Loc.Translate(ID_StringTranslations.Columns___684, _columnSizeRibbonBar.Text);
        }

        /// <summary>
        /// Translate all elements of the code editor tools group.
        /// </summary>
        private void TranslateCodeEditorToolsGroup()
        {
            _codeEditorTabItem.Text = Loc.Translate(ID_StringTranslations.Editor___709, _codeEditorTabItem.Text);
            _searchRibbonBarCodeEditor.Text = Loc.Translate(ID_StringTranslations.SearchandReplace___710, _searchRibbonBarCodeEditor.Text);
            _findButtonItemCodeEditor.Text = Loc.Translate(ID_StringTranslations.Find___1, _findButtonItemCodeEditor.Text);
            _replaceButtonItemCodeEditor.Text = Loc.Translate(ID_StringTranslations.Replace___2, _replaceButtonItemCodeEditor.Text);
            _indentRibbonBarCodeEditor.Text = Loc.Translate(ID_StringTranslations.Indent___711, _indentRibbonBarCodeEditor.Text);
            _indentIncreaseButtonCodeEditor.Text = Loc.Translate(ID_StringTranslations.Increase___425, _indentIncreaseButtonCodeEditor.Text);
            _indentDecreaseButtonCodeEditor.Text = Loc.Translate(ID_StringTranslations.Decrease___426, _indentDecreaseButtonCodeEditor.Text);
            _autoIndentButtonCodeEditor.Text = Loc.Translate(ID_StringTranslations.AutoIndent___712, _autoIndentButtonCodeEditor.Text);
            // The bar title uses Comment___5, while the button below uses Comment___713, so the
            // bar and the button can carry different texts.
            _paragraphRibbonBarCodeEditor.Text = Loc.Translate(ID_StringTranslations.Comment___5, _paragraphRibbonBarCodeEditor.Text);
            _commentCodeButton.Text = Loc.Translate(ID_StringTranslations.Comment___713, _commentCodeButton.Text);
            _uncommentCodeButton.Text = Loc.Translate(ID_StringTranslations.Uncomment___714, _uncommentCodeButton.Text);
            _braceCodeButton.Text = Loc.Translate(ID_StringTranslations.Brace___715, _braceCodeButton.Text);
        }

        /// <summary>
        /// Event handler for the "Editor" tab buttons.
        /// </summary>
        /// <param name="sender">Button sender.</param>
        /// <param name="e">Event arguments.</param>
        private void OnCodeEditorTabItemClick(object sender, EventArgs e)
        {
            // Only the translation hook runs here. Its result is ignored because a click on the
            // tab has no command of its own.
            Loc.OnControlTranslate(sender, e);
        }

        /// <summary>
        /// Event handler for the "Indent" button on the tab "Editor".
        /// </summary>
        /// <param name="sender">Button sender.</param>
        /// <param name="e">Event arguments.</param>
        private void OnIndentCodeButtonClick(object sender, EventArgs e)
        {
            // A true result from OnControlTranslate means the click was taken as a translation
            // action, and the editor command is then skipped. False runs the command. Every
            // guarded handler below follows this rule.
            if (!Loc.OnControlTranslate(sender, e))
            {
                _eventManager.OnIndentCodeButtonClick();
            }
        }

        /// <summary>
        /// Event handler for the "Uncomment" button on the tab "Editor".
        /// </summary>
        /// <param name="sender">Button sender.</param>
        /// <param name="e">Event arguments.</param>
        private void OnUncommentButtonClick(object sender, EventArgs e)
        {
            if (!Loc.OnControlTranslate(sender, e))
            {
                _eventManager.OnUncommentButtonClick();
            }
        }

        /// <summary>
        /// Event handler for the "Brace" button on the tab "Editor".
        /// </summary>
        /// <param name="sender">Button sender.</param>
        /// <param name="e">Event arguments.</param>
        private void OnBraceButtonClick(object sender, EventArgs e)
        {
            if (!Loc.OnControlTranslate(sender, e))
            {
                _eventManager.OnBraceButtonClick();
            }
        }

        /// <summary>
        /// Event handler for the "Comment" button on the tab "Editor".
        /// </summary>
        /// <param name="sender">Button sender.</param>
        /// <param name="e">Event arguments.</param>
        private void OnCommentButtonClick(object sender, EventArgs e)
        {
            if (!Loc.OnControlTranslate(sender, e))
            {
                _eventManager.OnCommentButtonClick();
            }
        }

        /// <summary>
        /// Event handler for the "Find" button on the tab "Editor".
        /// </summary>
        /// <param name="sender">Button sender.</param>
        /// <param name="e">Event arguments.</param>
        private void OnFindButtonSourceCodeClick(object sender, EventArgs e)
        {
            if (!Loc.OnControlTranslate(sender, e))
            {
                _eventManager.OnFindButtonSourceCodeClick();
            }
        }

        /// <summary>
        /// Event handler for the "Replace" button on the tab "Editor".
        /// </summary>
        /// <param name="sender">Button sender.</param>
        /// <param name="e">Event arguments.</param>
        private void OnReplaceButtonSourceCodeClick(object sender, EventArgs e)
        {
            if (!Loc.OnControlTranslate(sender, e))
            {
                _eventManager.OnReplaceButtonSourceCodeClick();
            }
        }

        /// <summary>
        /// Event handler for the "Indent increase" button on the tab "Editor".
        /// </summary>
        /// <param name="sender">Button sender.</param>
        /// <param name="e">Event arguments.</param>
        private void OnIndentIncreaseButtonSourceCodeClick(object sender, EventArgs e)
        {
            if (!Loc.OnControlTranslate(sender, e))
            {
                _eventManager.OnIndentIncreaseButtonSourceCodeClick();
            }
        }

        /// <summary>
        /// Event handler for the "Indent decrease" button on the tab "Editor".
        /// </summary>
        /// <param name="sender">Button sender.</param>
        /// <param name="e">Event arguments.</param>
        private void OnIndentDecreaseButtonSourceCodeClick(object sender, EventArgs e)
        {
            if (!Loc.OnControlTranslate(sender, e))
            {
                _eventManager.OnIndentDecreaseButtonSourceCodeClick();
            }
        }
        #endregion MainForm translation task forces

        #region MainForm backstage events.

        /// <summary>
        /// Event handler for the "File" backstage elements.
        /// </summary>
        /// <param name="sender">Command sender.</param>
        /// <param name="e">Event arguments.</param>
        private void OnFileTabClick(object sender, EventArgs e)
        {
            // Only the translation hook runs. Its result is ignored because this tab click has no
            // command.
            Loc.OnControlTranslate(sender, e);
        }

        /// <summary>
        /// Event handler for the "File/Save" backstage elements.
        /// </summary>
        /// <param name="sender">Command sender.</param>
        /// <param name="e">Event arguments.</param>
        private void OnFileSaveButtonClick(object sender, EventArgs e)
        {
            // Save runs only when OnControlTranslate returns false.
            if (!Loc.OnControlTranslate(sender, e))
            {
                _eventManager.OnFileSaveButtonClick();
            }
        }

        /// <summary>
        /// Event handler for the "File/Compile and save" buttons.
        /// </summary>
        /// <param name="sender">Button sender.</param>
        /// <param name="e">Event arguments.</param>
        private void OnFileCompileSaveButtonClick(object sender, EventArgs e)
        {
            // There is no OnControlTranslate check here, so this click always compiles and saves
            // and cannot be taken for a translation action. Adding the check would change that.
            _eventManager.OnFileCompileSaveButtonClick();
        }

        /// <summary>
        /// Event handler for open script report file.
        /// </summary>
        /// <param name="sender">Button. "reportFileButtonItem", "openScriptReportFolderButtonItem", "reportFileScriptButtonItem"</param>
        /// <param name="e"></param>
        private void evOpenScriptReport(object sender, EventArgs e)
        {
            // One handler serves several buttons, as listed in its summary. The event manager is
            // called with no arguments, so it does not see which button was clicked.
            if (!Loc.OnControlTranslate(sender, e))
            {
                _eventManager.evOpenScriptReport();
            }
        }

        /// <summary>
        /// Event handler for openning the name form
        /// </summary>
        /// <param name="sender">Button. "editNameScriptReportButonItem" or "editNameScriptHeaderButonItem"</param>
        /// <param name="e"></param>
        private void evEditName(object sender, EventArgs e)
        {
            // The same handler serves both edit-name buttons. The sender is not passed on, so the
            // caller's identity is lost past this point.
            if (!Loc.OnControlTranslate(sender, e))
            {
                _eventManager.evEditName();
            }
        }

        /// <summary>
        /// Event handler for open report header file.
        /// </summary>
        /// <param name="sender">Button.</param>
        /// <param name="e"></param>
        private void evOpenScriptHeader(object sender, EventArgs e)
        {
            if (!Loc.OnControlTranslate(sender, e))
            {
                _eventManager.evOpenScriptHeader();
            }
        }

        #endregion MainForm backstage events.

        #region Formatting Events

        /// <summary>
        /// Event handler for the option "Apply number of digits by default".
        /// </summary>
        /// <param name="sender">CheckBox.</param>
        /// <param name="e">Event arguments.</param>
        private void evApplyNumberOfDigitsByDefaultChanged(object sender, CheckBoxChangeEventArgs e)
        {
            // This handler forwards with no translation check, so every change of the check box
            // reaches the event manager.
            _eventManager.evApplyNumberOfDigitsByDefaultChanged();
        }

        /// <summary>
        /// Event handler for the combobox "Culture".
        /// </summary>
        /// <param name="sender">Culture dropdown list.</param>
        /// <param name="e">Event arguments.</param>
        private void evCultureChanged(object sender, EventArgs e)
        {
            // The "as" cast gives null when the sender is not a ComboBoxItem, and that null is
            // passed on unchanged.
            _eventManager.evCultureChanged(sender as ComboBoxItem);
        }

        /// <summary>
        /// Event handler for the combobox "Decimal Digits".
        /// </summary>
        /// <param name="sender">Culture decimal digits dropdown list.</param>
        /// <param name="e">Event arguments.</param>
        private void evCultureDecimalDigitsChanged(object sender, EventArgs e)
        {
            _eventManager.evCultureDecimalDigitsChanged();
        }

        /// <summary>
        /// Event handler for the combobox "Decimal Separator".
        /// </summary>
        /// <param name="sender">Culture decimal separator dropdown list.</param>
        /// <param name="e">Event arguments.</param>
        private void evCultureDecimalSeparatorChanged(object sender, EventArgs e)
        {
            _eventManager.evCultureDecimalSeparatorChanged();
        }

        /// <summary>
        /// Event handler for the combobox "Group Separator".
        /// </summary>
        /// <param name="sender">Culture group separator dropdown list.</param>
        /// <param name="e">Event arguments.</param>
        private void evCultureGroupSeparatorChanged(object sender, EventArgs e)
        {
            _eventManager.evCultureGroupSeparatorChanged();
        }

        #endregion Formatting Events

        #region Settings Events

        /// <summary>
        /// Event handler for starting location.
        /// </summary>
        /// <param name="sender">Starting location dropdown list.</param>
        /// <param name="e">Event arguments.</param>
        private void evStartingLocationChanged(object sender, EventArgs e)
        {
            // The "as" cast gives null for any sender that is not a ComboBoxItem, and it is
            // forwarded without a check.
            _eventManager.evStartingLocationChanged(sender as ComboBoxItem);
        }

        /// <summary>
        /// Event handler for the combobox "Context Language".
        /// </summary>
        /// <param name="sender">Language dropdown list.</param>
        /// <param name="e">Event arguments.</param>
        private void evContextTreeLanguageChanged(object sender, EventArgs e)
        {
            // The "as" cast gives null for any other sender type, and that null is forwarded as it
            // is.
            _eventManager.evContextTreeLanguageChanged(sender as ComboBoxItem);
        }
        #endregion Settings Events'

        #region Open report file
        /// <summary>
        /// Open the report request file (.srl)
        /// </summary>
        /// <param name="lineNumber">Line number.</param>
        private void openScriptReport(int lineNumber)
        {
            // The line number is passed through unchanged. No range check is made here.
            _eventManager.openScriptReport(lineNumber);
        }
        #endregion Open report file

        #region Open source code file
        /// <summary>
        /// Open the report source code (.src)
        /// </summary>
        /// <param name="lineNumber">Line number.</param>
        private void openSourceCode(int lineNumber)
        {
            // The line number is forwarded unchanged, with no range check.
            _eventManager.openSourceCode(lineNumber);
        }
        #endregion Open source code file

        #region Open header report file
        /// <summary>
        /// Open the header report file (.sch)
        /// </summary>
        /// <param name="lineNumber">Line number.</param>
        private void openScriptHeader(int lineNumber)
        {
            // The line number is forwarded unchanged, with no range check.
            _eventManager.openScriptHeader(lineNumber);
        }
        #endregion Open header report file

        #region Settings Translation

        /// <summary>
        /// Event handler for the starting location button.
        /// </summary>
        /// <param name="sender">Button.</param>
        /// <param name="e">Event arguments.</param>
        private void OnStatingLocationClick(object sender, EventArgs e)
        {
            // Only the translation hook runs, and its result is ignored. The selection change
            // itself is handled in evStartingLocationChanged.
            Loc.OnControlTranslate(sender, e);
        }

        /// <summary>
        /// Event handler for the context language button.
        /// </summary>
        /// <param name="sender">Button.</param>
        /// <param name="e">Event arguments.</param>
        private void OnContexteLanguageClick(object sender, EventArgs e)
        {
            // Only the translation hook runs. The language change is handled in
            // evContextTreeLanguageChanged.
            Loc.OnControlTranslate(sender, e);
        }

        /// <summary>
        /// Event handler for the culture button.
        /// </summary>
        /// <param name="sender">Button.</param>
        /// <param name="e">Event arguments.</param>
        private void OnCultureClick(object sender, EventArgs e)
        {
            // Only the translation hook runs. The culture change is handled in evCultureChanged.
            Loc.OnControlTranslate(sender, e);
        }

        #endregion Settings Translation

        #region Home tab
        /// <summary>
        /// Event handler for the home button.
        /// </summary>
        /// <param name="sender">Command sender.</param>
        /// <param name="e">Event arguments.</param>
        private void OnHomeTabClick(object sender, EventArgs e)
        {
            // Only the translation hook runs, and its result is ignored, because the tab click has
            // no command.
            Loc.OnControlTranslate(sender, e);
        }

        /// <summary>
        /// Event handler for the "Paste" button on the tab "Home".
        /// </summary>
        /// <param name="sender">Button sender.</param>
        /// <param name="e">Event arguments.</param>
        private void OnPasteButtonClick(object sender, EventArgs e)
        {
            // Paste runs only when OnControlTranslate returns false. The same pattern guards cut,
            // copy, find, replace and go-to below.
            if (!Loc.OnControlTranslate(sender, e))
            {
                _eventManager.OnPasteButtonClick();
            }
        }

        /// <summary>
        /// Event handler for the "Cut" button on the tab "Home".
        /// </summary>
        /// <param name="sender">Button sender.</param>
        /// <param name="e">Event arguments.</param>
        private void OnCutButtonClick(object sender, EventArgs e)
        {
            if (!Loc.OnControlTranslate(sender, e))
            {
                _eventManager.OnCutButtonClick();
            }
        }

        /// <summary>
        /// Event handler for the "Copy" button on the tab "Home".
        /// </summary>
        /// <param name="sender">Button sender.</param>
        /// <param name="e">Event arguments.</param>
        private void OnCopyButtonClick(object sender, EventArgs e)
        {
            if (!Loc.OnControlTranslate(sender, e))
            {
                _eventManager.OnCopyButtonClick();
            }
        }

        /// <summary>
        /// Event handler for the "Find"" button on the tab "Home".
        /// </summary>
        /// <param name="sender">Button sender.</param>
        /// <param name="e">Event arguments.</param>
        private void OnFindButtonHomeItemClick(object sender, EventArgs e)
        {
            if (!Loc.OnControlTranslate(sender, e))
            {
                _eventManager.OnFindButtonHomeItemClick();
            }
        }

        /// <summary>
        /// Event handler for the "Replace" button on the tab "Home".
        /// </summary>
        /// <param name="sender">Button sender.</param>
        /// <param name="e">Event arguments.</param>
        private void OnReplaceButtonHomeItemClick(object sender, EventArgs e)
        {
            if (!Loc.OnControlTranslate(sender, e))
            {
                _eventManager.OnReplaceButtonHomeItemClick();
            }
        }

        /// <summary>
        /// Event handler for the "Goto" button on the tab "Home".
        /// </summary>
        /// <param name="sender">Button sender.</param>
        /// <param name="e">Event arguments.</param>
        private void OnGoToButtonHomeClick(object sender, EventArgs e)
        {
            if (!Loc.OnControlTranslate(sender, e))
            {
                _eventManager.OnGoToButtonHomeClick();
            }
        }

        /// <summary>
        /// Style - Bold.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnBoldButtonClick(object sender, EventArgs e)
        {
            // The style and font handlers from here on call the event manager directly, with no
            // translation check, so their clicks always apply the formatting.
            _eventManager.OnBoldButtonClick();
        }

        /// <summary>
        /// Style - Italic.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnItalicButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnItalicButtonClick();
        }

        /// <summary>
        /// Style - Underline.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnUnderlinedButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnUnderlinedButtonClick();
        }

        /// <summary>
        /// Style - Strikethrough.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnStrikeThroughButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnStrikeThroughButtonClick();
        }

        /// <summary>
        /// Event handler for the "Font Settings" button on the tab "Home".
        /// </summary>
        /// <param name="sender">Button sender.</param>
        /// <param name="e">Event arguments.</param>
        private void OnFontSettingsButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnFontSettingsButtonClick();
        }

        /// <summary>
        /// Event handler for the "Font Size" combo box set on the tab "Home".
        /// </summary>
        /// <param name="sender">Combo box item sender.</param>
        /// <param name="e">Event arguments.</param>
        private void OnFontSizeComboBoxTextChanged(object sender, EventArgs e)
        {
            // The "as" cast gives null if the sender is not a ComboBoxItem, and no null check is
            // made before forwarding.
            _eventManager.OnFontSizeComboBoxTextChanged(sender as ComboBoxItem);
        }

        /// <summary>
        /// Event handler for the "Font Name" combo box set on the tab "Home".
        /// </summary>
        /// <param name="sender">Combo box item sender.</param>
        /// <param name="e">Event arguments.</param>
        private void OnFontNameComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            _eventManager.OnFontNameComboBoxSelectedIndexChanged(sender as ComboBoxItem);
        }

        /// <summary>
        /// Event to change the color of the font.
        /// </summary>
        /// <param name="sender">ColorPicker sender.</param>
        /// <param name="e">Event arguments.</param>
        private void OnFontColorPickerDropDownSelectedColorChanged(object sender, EventArgs e)
        {
            // The "as" cast gives null if the sender is not a ColorPickerDropDown, and it is
            // forwarded unchecked.
            _eventManager.OnFontColorPickerDropDownSelectedColorChanged(sender as ColorPickerDropDown);
        }

        /// <summary>
        /// Event to change the color of font background.
        /// </summary>
        /// <param name="sender">ColorPicker sender.</param>
        /// <param name="e">Event arguments.</param>
        private void OnFontBackgroundPickerDropDownSelectedColorChanged(object sender, EventArgs e)
        {
            _eventManager.OnFontBackgroundPickerDropDownSelectedColorChanged(sender as ColorPickerDropDown);
        }

        /// <summary>
        /// Event to change the color of font background.
        /// </summary>
        /// <param name="sender">ColorPicker sender.</param>
        /// <param name="e">Event arguments.</param>
        private void OnFontBackgroundPickerClicked(object sender, EventArgs e)
        {
            // This handles the click, not the colour change, but passes the same cast sender. The
            // cast is null for any sender that is not a ColorPickerDropDown.
            _eventManager.OnFontBackgroundPickerClicked(sender as ColorPickerDropDown);
        }

        #endregion Home tab
    }
}
