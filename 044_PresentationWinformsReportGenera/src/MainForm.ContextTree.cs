#pragma warning disable CS4014

using DevComponents.DotNetBar;
using Kernel.dotnet.ReportGenerator;
using Presentation.Winforms.ReportGenerator.ContextTree;
using Presentation.Winforms.ReportGenerator.Fields;
using Presentation.Winforms.ReportGenerator.PanelEditor;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TXTextControl;

namespace Presentation.Winforms.ReportGenerator
{
    public partial class MainForm : Office2007RibbonForm, IDisposable
    {
        /// <summary>
        /// Inserts an image placeholder for a context element into a table. If the table's loopable
        /// field had no CodeListLoop before the insert, it then opens the table properties panel
        /// for that field.
        /// </summary>
        private void InsertContextImageFromTreeInTable(
            Table tableSelected,
            ContextElement ce)
        {
            // The lookup uses the table's ID with the Loopable field type, and the result is cast
            // with `as`, so field is null if the entry is not a TableField.
            var field = Structure.GetFieldByID(tableSelected.ID, ReportField.eFieldType.Loopable) as TableField;
            // The check runs before the insert, so it reflects the table's state as it was before
            // the element was added.
            var newTable = !field.CodeListLoop.HasValue;

            InsertPlaceholderImage(ce);

            // Tables that already have a CodeListLoop skip the panel, so only a table without a
            // loop prompts the user for its properties.
            if (newTable)
            {
                _contextTreeControl.ShowTablePropertiesPanel(field, true);
            }
        }

        /// <summary>
        /// Same flow as the image variant, but inserts a text field for the context element instead
        /// of an image placeholder.
        /// </summary>
        private void InsertContextTextFieldFromTreeInTable(Table tableSelected, ContextElement ce)
        {
            var field = Structure.GetFieldByID(tableSelected.ID, ReportField.eFieldType.Loopable) as TableField;
            var newTable = !field.CodeListLoop.HasValue;

            InsertTextField(ce);

            if (newTable)
            {
                _contextTreeControl.ShowTablePropertiesPanel(field, true);
            }
        }

        /// <summary>
        /// Frame counterpart of the table image insert: the selected text part is cast to TextFrame
        /// to get its ID, and the field is looked up as a TextFrameField.
        /// </summary>
        private void InsertContextImageFromTreeInFrame(IFormattedText textPartSelected, ContextElement ce)
        {
            // The direct cast to TextFrame throws if the selected text part is some other
            // IFormattedText, so callers must only route frame selections here.
            var field = Structure.GetFieldByID(((TextFrame)textPartSelected).ID, ReportField.eFieldType.Loopable) as TextFrameField;
            var newFrame = !field.CodeListLoop.HasValue;

            InsertPlaceholderImage(ce);

            // Only a frame whose field had no CodeListLoop before the insert opens the text frame
            // properties panel.
            if (newFrame)
            {
                _contextTreeControl.ShowTextFramePropertiesPanel(field, true);
            }
        }

        /// <summary>
        /// Inserts a text field into the selected text frame, then opens the frame properties panel
        /// if the frame had no loop yet.
        /// </summary>
        private void InsertContextTextFieldFromTreeInFrame(IFormattedText textPartSelected, ContextElement ce)
        {
            var field = Structure.GetFieldByID(((TextFrame)textPartSelected).ID, ReportField.eFieldType.Loopable) as TextFrameField;
            var newFrame = !field.CodeListLoop.HasValue;

            InsertTextField(ce);

            if (newFrame)
            {
                _contextTreeControl.ShowTextFramePropertiesPanel(field, true);
            }
        }

        /// <summary>
        /// Table variant for barcodes. The loop check, the insert and the conditional properties
        /// panel follow the same order as the image and text-field helpers.
        /// </summary>
        private void InsertContextBarcodeFromTreeInTable(Table tableSelected, ContextElement ce)
        {
            var field = Structure.GetFieldByID(tableSelected.ID, ReportField.eFieldType.Loopable) as TableField;
            var newTable = !field.CodeListLoop.HasValue;

            InsertBarcode(ce);

            if (newTable)
            {
                _contextTreeControl.ShowTablePropertiesPanel(field, true);
            }
        }

        /// <summary>
        /// Frame variant for barcodes, following the same check, insert and panel sequence as the
        /// other frame helpers.
        /// </summary>
        private void InsertContextBarcodeFromTreeInFrame(IFormattedText textPartSelected, ContextElement ce)
        {
            var field = Structure.GetFieldByID(((TextFrame)textPartSelected).ID, ReportField.eFieldType.Loopable) as TextFrameField;
            var newFrame = !field.CodeListLoop.HasValue;

            InsertBarcode(ce);

            if (newFrame)
            {
                _contextTreeControl.ShowTextFramePropertiesPanel(field, true);
            }
        }

        /// <summary>
        /// Removes every tab except Report pages, prompting to save each dirty one. Returns false
        /// as soon as the user picks Cancel and true once the loop finishes. When called from
        /// FormClosing, pass its event args so that Cancel also stops the form from closing.
        /// </summary>
        private bool clearTcMain(FormClosingEventArgs e = null)
        {
            // The loop runs from the last index down because each Remove shifts later pages. With
            // three pages, removing index 2 and then index 1 leaves index 0 where it was; a
            // forward loop would skip the page that slides into the removed slot.
            for (int i = tcMain.TabPages.Count - 1; i >= 0; i--)
            {
                var currentTabPage = tcMain.TabPages[i] as TabPageReportGenerator;

                // Report pages are never removed or prompted for; only the other page types are.
                if (currentTabPage.PageType != TabPageReportGenerator.ePageType.Report)
                {
                    // Clean pages fall straight through to removal without any prompt.
                    if (currentTabPage.IsDirty)
                    {
                        // The prompt text is built from a translation key with the tab's caption
                        // as the format argument. The dialog offers Yes, No and Cancel.
                        var dialogResult =
                            MessageBox.Show(Loc.Translate(667, "__Do you want to save changes made on '{0}' ?", currentTabPage.Text), Loc.Translate(533, "__Script"), MessageBoxButtons.YesNoCancel);


                        // Cancel stops the whole method at once. Pages at higher indices that were
                        // already removed stay removed, and this page and the lower ones stay
                        // open.
                        if (dialogResult == DialogResult.Cancel)
                        {
                            // e is optional, so a call without FormClosing args only gets the
                            // false return value.
                            if (e != null) e.Cancel = true;
                            return false;
                        }
                        else if (dialogResult == DialogResult.Yes)
                        {
                            // Yes saves through the page's code editor if it has one. With no
                            // editor, nothing is saved, yet the tab is still removed below.
                            currentTabPage.GetCodeEditor()?.Save();
                        }
                    }

                    // Reached after Yes, after No (which discards changes) and for clean pages
                    // alike.
                    tcMain.TabPages.Remove(tcMain.TabPages[i]);
                }
            }

            return true;
        }

        /// <summary>
        /// Applies the current language to the whole form by calling each section's translation
        /// method in turn. Each Loc.Translate call passes a numeric key and a default text, and its
        /// result is assigned back to the control.
        /// </summary>
        private void Translate()
        {
            // The tooltip's current value is passed as the default text.
            _currentTranslationButton.Tooltip = Loc.Translate(341, _currentTranslationButton.Tooltip);
            tpReport.Text = Loc.Translate(795, "__Report");
            TranslateDescriptionPanel();
            TranslateFileTab();
            TranslateHomeTab();
            TranslateInsertTab();
            TranslatePageLayoutTab();
            TranslateViewTab();
            TranslateTableToolsGroup();
            TranslateObjectToolsGroup();
            TranslateCodeEditorToolsGroup();
        }

        /// <summary>
        /// Translates the description label and sets the tooltips of the history and description
        /// buttons from their button text.
        /// </summary>
        private void TranslateDescriptionPanel()
        {
            _descriptionLabel.Text = Loc.Translate(100, _descriptionLabel.Text);
            // The tooltip is set through the shared _toolTip component rather than a Tooltip
            // property, and it takes the button's Text as its default.
            _toolTip.SetToolTip(_historyButton, Loc.Translate(342, _historyButton.Text));
            _toolTip.SetToolTip(_descriptionButton, Loc.Translate(343, _descriptionButton.Text));
        }

        /// <summary>
        /// Translates the File tab caption, its tools bar, and the settings and culture groups,
        /// including the culture labels, tooltips and check box.
        /// </summary>
        private void TranslateFileTab()
        {
            _fileTab.Text = Loc.Translate(15, _fileTab.Text);
            TranslateFileToolsRibbonBar();
            rbTools.Text = Loc.Translate(558, rbTools.Text);
            rbSettings.Text = Loc.Translate(546, rbSettings.Text);
            rbCulture.Text = Loc.Translate(568, rbCulture.Text);
            lStartingLocation.Text = Loc.Translate(627, lStartingLocation.Text);
            lContextLanguage.Text = Loc.Translate(628, lContextLanguage.Text);
            lCultureDecimal.Text = Loc.Translate(872, lCultureDecimal.Text);
            lCultureGroup.Text = Loc.Translate(873, lCultureGroup.Text);
            // These tooltips use literal "__" default strings instead of the control's current
            // text, unlike the labels above them.
            tbCultureDecimalDigits.Tooltip = Loc.Translate(874, "__Number of decimals");
            tbCultureDecimalSeparator.Tooltip = Loc.Translate(875, "__Character to use as decimal separator");
            tbCultureGroupSeparator.Tooltip = Loc.Translate(876, "__Character to use as group separator");
            cbCultureApplyByDefaultDigits.Text = Loc.Translate(879, "__Apply default decimals");
        }

        /// <summary>
        /// Translates the three buttons of the File tools ribbon bar, using each button's current
        /// text as the default.
        /// </summary>
        private void TranslateFileToolsRibbonBar()
        {
            btnOpenSourceCode.Text = Loc.Translate(629, btnOpenSourceCode.Text);
            btnEditName.Text = Loc.Translate(158, btnEditName.Text);
            btnOpenScriptHeader.Text = Loc.Translate(631, btnOpenScriptHeader.Text);
        }

        /// <summary>
        /// Translates the Home tab caption, then each of its six ribbon bars in turn.
        /// </summary>
        private void TranslateHomeTab()
        {
            _homeTab.Text = Loc.Translate(97, _homeTab.Text);
            TranslateClipboardRibbonBar();
            TranslateFontRibbonBar();
            TranslateParagraphRibbonBar();
            TranslateStylesRibbonBar();
            TranslateEditingRibbonBar();
            TranslatePreviewRibbonBar();
        }

        /// <summary>
        /// Clipboard bar caption plus the paste, cut and copy buttons.
        /// </summary>
        private void TranslateClipboardRibbonBar()
        {
            _clipboardRibbonBar.Text = Loc.Translate(7, _clipboardRibbonBar.Text);
            _pasteButton.Text = Loc.Translate(8, _pasteButton.Text);
            _cutButton.Text = Loc.Translate(9, _cutButton.Text);
            _copyButton.Text = Loc.Translate(10, _copyButton.Text);
        }

        /// <summary>
        /// Sets the font bar caption, then sets the tooltips of the formatting buttons, color
        /// pickers and font combo boxes from literal default strings.
        /// </summary>
        private void TranslateFontRibbonBar()
        {
            _fontRibbonBar.Text = Loc.Translate(6, _fontRibbonBar.Text);
            _boldButton.Tooltip = Loc.Translate(412, "__Bold");
            _italicButton.Tooltip = Loc.Translate(413, "__Italic");
            _underlinedButton.Tooltip = Loc.Translate(414, "__Underline");
            _strikeThroughButton.Tooltip = Loc.Translate(415, "__Strike Through");
            _superIndexButton.Tooltip = Loc.Translate(416, "__Super index");
            _subIndexButton.Tooltip = Loc.Translate(417, "__Sub index");
            _fontBackgroundPickerDropDown.Tooltip = Loc.Translate(418, "__Background color");
            _fontColorPickerDropDown.Tooltip = Loc.Translate(419, "__Foreground color");
            _fontSizeIncreaseButton.Tooltip = Loc.Translate(420, "__Increase font size");
            _fontSizeDecreaseButton.Tooltip = Loc.Translate(421, "__Decrease font size");
            _clearFormattingButton.Tooltip = Loc.Translate(656, "__Clear formatting");
            _fontNameComboBox.Tooltip = Loc.Translate(438, "__Font name");
            _fontSizeComboBox.Tooltip = Loc.Translate(439, "__Font size");
        }

        /// <summary>
        /// Translates the paragraph bar. Border and list-format items get Text, while list, indent,
        /// alignment, spacing, border and settings buttons get Tooltips with literal defaults.
        /// </summary>
        private void TranslateParagraphRibbonBar()
        {
            _paragraphRibbonBar.Text = Loc.Translate(5, _paragraphRibbonBar.Text);
            _leftBorderButton.Text = Loc.Translate(148, _leftBorderButton.Text);
            _topBorderButton.Text = Loc.Translate(149, _topBorderButton.Text);
            _rightBorderButton.Text = Loc.Translate(150, _rightBorderButton.Text);
            _bottomBorderButton.Text = Loc.Translate(151, _bottomBorderButton.Text);
            _outsideBordersButton.Text = Loc.Translate(152, _outsideBordersButton.Text);
            _allBordersButton.Text = Loc.Translate(153, _allBordersButton.Text);
            _insideBordersButton.Text = Loc.Translate(657, _insideBordersButton.Text);
            _insideHorizontalBorderButton.Text = Loc.Translate(154, _insideHorizontalBorderButton.Text);
            _insideVerticalBorderButton.Text = Loc.Translate(155, _insideVerticalBorderButton.Text);
            _noBordersButton.Text = Loc.Translate(156, _noBordersButton.Text);
            _formatBulletsButton.Text = Loc.Translate(319, _formatBulletsButton.Text);
            _formatNumberedListsButton.Text = Loc.Translate(320, _formatNumberedListsButton.Text);
            _formatStructuredListButton.Text = Loc.Translate(321, _formatStructuredListButton.Text);
            _unorderedListButton.Tooltip = Loc.Translate(422, "__Unordered list");
            _orderedListButton.Tooltip = Loc.Translate(423, "__Ordered list");
            _structuredListButton.Tooltip = Loc.Translate(424, "__Structured list");
            _indentIncreaseButtonHome.Tooltip = Loc.Translate(425, "__Increase indent");
            _indentDecreaseButtonHome.Tooltip = Loc.Translate(426, "__Decrease indent");
            _tabsButton.Tooltip = Loc.Translate(429, "__Tabs settings");
            _controlCharsButton.Tooltip = Loc.Translate(430, "__Show all");
            _leftAlignButton.Tooltip = Loc.Translate(431, "__Left align");
            _centerAlignButton.Tooltip = Loc.Translate(432, "__Center align");
            _rightAlignButton.Tooltip = Loc.Translate(433, "__Right align");
            _justifyAlignButton.Tooltip = Loc.Translate(434, "__Justify align");
            _lineSpacingButton.Tooltip = Loc.Translate(435, "__Line spacing");
            _bordersButton.Tooltip = Loc.Translate(436, "__Borders");
            _paragraphSettingsButton.Tooltip = Loc.Translate(437, "__Paragraph settings");
        }

        /// <summary>
        /// Styles bar caption and the manage-styles button.
        /// </summary>
        private void TranslateStylesRibbonBar()
        {
            _stylesRibbonBar.Text = Loc.Translate(3, _stylesRibbonBar.Text);
            _manageStylesButton.Text = Loc.Translate(318, _manageStylesButton.Text);
        }

        /// <summary>
        /// Editing bar caption plus the find, replace and go-to buttons.
        /// </summary>
        private void TranslateEditingRibbonBar()
        {
            _editingRibbonBar.Text = Loc.Translate(0, _editingRibbonBar.Text);
            _findButtonItemHome.Text = Loc.Translate(1, _findButtonItemHome.Text);
            _replaceButtonItemHome.Text = Loc.Translate(2, _replaceButtonItemHome.Text);
            _goToButtonHome.Text = Loc.Translate(166, _goToButtonHome.Text);
        }

        /// <summary>
        /// Sets save, print, export, edit, preview and email controls from literal defaults. The
        /// compile-and-save item gets Text, and all the others get Tooltips.
        /// </summary>
        private void TranslatePreviewRibbonBar()
        {
            _saveDocument.Tooltip = Loc.Translate(90, "__Save");
            _compileSaveDocument.Text = Loc.Translate(577, "__Compile and Save");
            _exportPDF.Tooltip = Loc.Translate(92, "__Export as PDF");
            _printButton.Tooltip = Loc.Translate(93, "__Print");
            _exportPlainText.Tooltip = Loc.Translate(548, "__Export as TXT");
            _exportDOC.Tooltip = Loc.Translate(547, "__Export as DOC");
            _editReportButton.Tooltip = Loc.Translate(329, "__Edit Text");
            _viewReportButton.Tooltip = Loc.Translate(330, "__Preview");
            _exportTxTextControl.Tooltip = Loc.Translate(587, "__Export as TxTextControl file");
            _exportASC.Tooltip = Loc.Translate(588, "__Export as ASCII");
            _sendEmailButton.Tooltip = Loc.Translate(794, "__Send by email");
        }

        /// <summary>
        /// Translates the Insert tab caption, then each of its nine ribbon bars, ending with the
        /// inline script and translation bars.
        /// </summary>
        private void TranslateInsertTab()
        {
            _insertTab.Text = Loc.Translate(13, _insertTab.Text);
            TranslatePagesRibbonBar();
            TranslateTablesRibbonBar();
            TranslateIllustrationsRibbonBar();
            TranslateLinksRibbonBar();
            TranslateHeadersAndFootersRibbonBar();
            TranslateTextRibbonBar();
            TranslateSymbolsRibbonBar();
            TranslateInlineScriptRibbonBar();
            TranslateTranslationRibbonBar();
        }

        /// <summary>
        /// Inline script bar: the insert and remove buttons and the bar caption.
        /// </summary>
        private void TranslateInlineScriptRibbonBar()
        {
            // Each call uses its own key and the button's current text as the default.
            btnInsertInlineScript.Text = Loc.Translate(13, btnInsertInlineScript.Text);
            btnRemoveInlineScript.Text = Loc.Translate(270, btnRemoveInlineScript.Text);
            rbInlineScripts.Text = Loc.Translate(745, rbInlineScripts.Text);
        }

        /// <summary>
        /// Translation bar caption plus its add, highlight, export and import buttons.
        /// </summary>
        private void TranslateTranslationRibbonBar()
        {
            rbTranslation.Text = Loc.Translate(859, rbTranslation.Text);
            btnAddTranslation.Text = Loc.Translate(13, btnAddTranslation.Text);
            btnTranslationHighlight.Text = Loc.Translate(860, btnTranslationHighlight.Text);
            btnTranslationExport.Text = Loc.Translate(854, btnTranslationExport.Text);
            btnTranslationImport.Text = Loc.Translate(855, btnTranslationImport.Text);
        }

        /// <summary>
        /// Pages bar caption and the blank-page button.
        /// </summary>
        private void TranslatePagesRibbonBar()
        {
            _pagesRibbonBar.Text = Loc.Translate(25, _pagesRibbonBar.Text);
            _blankPageButton.Text = Loc.Translate(273, _blankPageButton.Text);
        }

        /// <summary>
        /// Tables bar caption and the insert-table button.
        /// </summary>
        private void TranslateTablesRibbonBar()
        {
            _tablesRibbonBar.Text = Loc.Translate(23, _tablesRibbonBar.Text);
            _insertTableButton.Text = Loc.Translate(24, _insertTableButton.Text);
        }

        /// <summary>
        /// Illustrations bar caption and the image button.
        /// </summary>
        private void TranslateIllustrationsRibbonBar()
        {
            _illustrationsRibbonBar.Text = Loc.Translate(21, _illustrationsRibbonBar.Text);
            _imageButton.Text = Loc.Translate(22, _imageButton.Text);
        }

        /// <summary>
        /// Links bar caption plus the add and remove hyperlink buttons.
        /// </summary>
        private void TranslateLinksRibbonBar()
        {
            _linksRibbonBar.Text = Loc.Translate(267, _linksRibbonBar.Text);
            _hyperlinkButton.Text = Loc.Translate(269, _hyperlinkButton.Text);
            _removeHyperlinkButton.Text = Loc.Translate(270, _removeHyperlinkButton.Text);
        }

        /// <summary>
        /// Translates the header, footer and page-number buttons, which include items to edit,
        /// remove and insert, plus reset for page numbers.
        /// </summary>
        private void TranslateHeadersAndFootersRibbonBar()
        {
            _headersAndFootersRibbonBar.Text = Loc.Translate(16, _headersAndFootersRibbonBar.Text);
            _headerButton.Text = Loc.Translate(17, _headerButton.Text);
            _editHeaderButton.Text = Loc.Translate(18, _editHeaderButton.Text);
            _removeHeaderButton.Text = Loc.Translate(265, _removeHeaderButton.Text);
            _footerButton.Text = Loc.Translate(19, _footerButton.Text);
            _editFooterButton.Text = Loc.Translate(20, _editFooterButton.Text);
            _removeFooterButton.Text = Loc.Translate(266, _removeFooterButton.Text);
            _pageNumberButton.Text = Loc.Translate(137, _pageNumberButton.Text);
            _insertPageNumberButton.Text = Loc.Translate(138, _insertPageNumberButton.Text);
            _insertNumberOfPagesButton.Text = Loc.Translate(139, _insertNumberOfPagesButton.Text);
            _removePageNumbersButton.Text = Loc.Translate(140, _removePageNumbersButton.Text);
            _resetPageNumbersButton.Text = Loc.Translate(141, _resetPageNumbersButton.Text);
        }

        /// <summary>
        /// Text bar caption, the text-frame button and the toggle for frame marker lines.
        /// </summary>
        private void TranslateTextRibbonBar()
        {
            _textRibbonBar.Text = Loc.Translate(11, _textRibbonBar.Text);
            _textFrameButton.Text = Loc.Translate(12, _textFrameButton.Text);
            _showTextFrameMarkerLinesButtonItem.Text = Loc.Translate(264, _showTextFrameMarkerLinesButtonItem.Text);
        }

        /// <summary>
        /// Symbols bar caption and the insert-symbol button.
        /// </summary>
        private void TranslateSymbolsRibbonBar()
        {
            _symbolsRibbonBar.Text = Loc.Translate(262, _symbolsRibbonBar.Text);
            _insertSymbolButton.Text = Loc.Translate(263, _insertSymbolButton.Text);
        }

        /// <summary>
        /// Translates the Page Layout tab caption, then hands off to its page setup ribbon bar
        /// method.
        /// </summary>
        private void TranslatePageLayoutTab()
        {
            _pageLayoutTab.Text = Loc.Translate(82, _pageLayoutTab.Text);
            TranslatePageSetupRibbonBar();
        }
    }
}
