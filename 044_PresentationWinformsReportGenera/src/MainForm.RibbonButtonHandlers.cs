/*
 * Routes clicks from the ribbon's formatting, insert, object, page layout, table and export
 * controls to the shared _eventManager, and keeps only the wiring and a few pieces of button state
 * in this part of MainForm. Most handlers from the border group onward first call
 * Loc.OnControlTranslate and forward only when it returns false. Several handlers call it and do
 * nothing else, while the early formatting, spacing, redo, print and export handlers skip it
 * entirely. A few handlers also set Checked flags on toggle buttons. The e-mail handler writes the
 * current document to a timestamped PDF and hands that path to SendEmailHandler subscribers.
 */
using DevComponents.DotNetBar;
using Presentation.Winforms.ReportGenerator.Localization;
using Kernel.dotnet;
using Kernel.dotnet.cli.ReportGenerator;
using Kernel.dotnet.Email.Model;
using Kernel.dotnet.ReportGenerator.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Presentation.Winforms.ReportGenerator
{
    public partial class MainForm : Office2007RibbonForm
    {
        /// <summary>
        /// Passes the sender through an as-cast, so the manager receives null rather than an
        /// exception if this handler is wired to anything other than a ColorPickerDropDown.
        /// </summary>
        private void OnFontColorPickerClicked(object sender, EventArgs e)
        {
            _eventManager.OnFontColorPickerClicked(sender as ColorPickerDropDown);
        }

        /// <summary>
        /// The font size, clear formatting and alignment handlers pass no argument, so what they
        /// change is decided entirely inside _eventManager and not by which control raised the
        /// click.
        /// </summary>
        private void OnFontSizeIncreaseButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnFontSizeIncreaseButtonClick();
        }

        private void OnFontSizeDecreaseButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnFontSizeDecreaseButtonClick();
        }

        private void OnClearFormattingClicked(object sender, EventArgs e)
        {
            _eventManager.OnClearFormattingClicked();
        }

        /// <summary>
        /// Superscript and subscript hand over the clicked ButtonItem, or null if the sender is
        /// another type, so the manager gets the clicked item itself rather than a field reference.
        /// </summary>
        private void OnSuperIndexButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnSuperIndexButtonClick(sender as ButtonItem);
        }

        private void OnSubIndexButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnSubIndexButtonClick(sender as ButtonItem);
        }

        private void OnLeftAlignButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnLeftAlignButtonClick();
        }

        private void OnCenterAlignButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnCenterAlignButtonClick();
        }

        private void OnRightAlignButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnRightAlignButtonClick();
        }

        private void OnJustifyAlignButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnJustifyAlignButtonClick();
        }

        private void OnIndentIncreaseButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnIndentIncreaseButtonClick();
        }

        private void OnIndentDecreaseButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnIndentDecreaseButtonClick();
        }

        private void OnParagraphSettingsButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnParagraphSettingsButtonClick();
        }

        /// <summary>
        /// Unlike the grid-lines toggle further down, this flips Checked locally instead of reading
        /// the state back from the text control. The button therefore stays in step only while
        /// every click really toggles the display. The flip runs after the forward, so an exception
        /// from the manager leaves the button unchanged.
        /// </summary>
        private void OnControlCharsButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnControlCharsButtonClick();
            // necessary for toggling the button
            _controlCharsButton.Checked = !_controlCharsButton.Checked;
        }

        /// <summary>
        /// The list handlers fall into three families, bulleted, ordered and structured, each with
        /// a format button and one handler per marker style. All of them forward without arguments,
        /// so the style is carried only by which manager method is called.
        /// </summary>
        private void OnUnorderedListButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnUnorderedListButtonClick();
        }

        private void OnFormatBulletsButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnFormatBulletsButtonClick();
        }

        private void OnBulletDiscButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnBulletDiscButtonClick();
        }

        private void OnBulletDashButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnBulletDashButtonClick();
        }

        private void OnBulletAsteriskButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnBulletAsteriskButtonClick();
        }

        private void OnBulletDiamondButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnBulletDiamondButtonClick();
        }

        private void OnBulletArrowButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnBulletArrowButtonClick();
        }

        private void OnOrderedListButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnOrderedListButtonClick();
        }

        private void OnFormatNumberedListsButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnFormatNumberedListsButtonClick();
        }

        private void OnList123ButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnList123ButtonClick();
        }

        private void OnListABCCapitalButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnListABCCapitalButtonClick();
        }

        private void OnListABCLowerButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnListABCLowerButtonClick();
        }

        private void OnListICaptitalButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnListICaptitalButtonClick();
        }

        private void OnListILowerButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnListILowerButtonClick();
        }

        private void OnStructuredListButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnStructuredListButtonClick();
        }

        private void OnStructuredList123ButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnStructuredList123ButtonClick();
        }

        private void OnStructuredListABCCapitalButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnStructuredListABCCapitalButtonClick();
        }

        private void OnStructuredListABCLowerButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnStructuredListABCLowerButtonClick();
        }

        private void OnStructuredListICapitalButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnStructuredListICapitalButtonClick();
        }

        private void OnStructuredListILowerButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnStructuredListILowerButtonClick();
        }

        private void OnFormatStructuredListButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnFormatStructuredListButtonClick();
        }

#region Line Spacing

        /// <summary>
        /// Each line-spacing handler maps one fixed menu entry to its own manager method. Adding a
        /// spacing value therefore means adding both a handler here and a matching method on
        /// _eventManager, then wiring the new item's Click to it.
        /// </summary>
        private void OnLineSpace10ButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnLineSpace10ButtonClick();
        }

        private void OnLineSpace115ButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnLineSpace115ButtonClick();
        }

        private void OnLineSpace15ButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnLineSpace15ButtonClick();
        }

        private void OnLineSpace20ButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnLineSpace20ButtonClick();
        }

        private void OnLineSpace25ButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnLineSpace25ButtonClick();
        }

        private void OnLineSpace30ButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnLineSpace30ButtonClick();
        }

        /// <summary>
        /// Sits in the Line Spacing region but forwards to the tabs handler. Like the rest of this
        /// region, it is not checked against Loc.OnControlTranslate.
        /// </summary>
        private void OnTabsButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnTabsButtonClick();
        }

#endregion

#region Borders

        /// <summary>
        /// The general border button forwards at once, whereas each specific border handler below
        /// is gated by Loc.OnControlTranslate.
        /// </summary>
        private void OnBorderButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnBorderButtonClick(sender as ButtonItem);
        }

        /// <summary>
        /// Shared pattern from here on: when Loc.OnControlTranslate returns true, the click counts
        /// as handled there and the editor action is skipped. Only a false result lets the click
        /// reach _eventManager. Each border handler passes the clicked ButtonItem, or null if the
        /// sender is not one.
        /// </summary>
        private void OnLeftBorderButtonClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnLeftBorderButtonClick(sender as ButtonItem);
        }

        private void OnTopBorderButtonClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnTopBorderButtonClick(sender as ButtonItem);
        }

        private void OnRightBorderButtonClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnRightBorderButtonClick(sender as ButtonItem);
        }

        private void OnBottomBorderButtonClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnBottomBorderButtonClick(sender as ButtonItem);
        }

        private void OnOutsideBordersButtonClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnOutsideBordersButtonClick(sender as ButtonItem);
        }

        /// <summary>
        /// This is the only specific border handler that forwards no sender, so the manager call
        /// carries no reference to the clicked item.
        /// </summary>
        private void OnNoBordersButtonClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnNoBordersButtonClick();
        }

        private void OnAllBordersButtonClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnAllBordersButtonClick(sender as ButtonItem);
        }

        private void OnInsideBordersButtonClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnInsideBordersButtonClick(sender as ButtonItem);
        }

        private void OnInsideHorizontalBorderButtonClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnInsideHorizontalBorderButtonClick(sender as ButtonItem);
        }

        private void OnInsideVerticalBorderButtonClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnInsideVerticalBorderButtonClick(sender as ButtonItem);
        }

#endregion

#region Styles

        /// <summary>
        /// Calls Loc.OnControlTranslate and discards its result. This item has no editor action of
        /// its own, so nothing follows the call whatever it returns.
        /// </summary>
        private void OnStylesButtonItemClick(object sender, EventArgs e)
        {
            Loc.OnControlTranslate(sender, e);
        }
        
        private void OnManageStylesButtonClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnManageStylesButtonClick();
        }

        /// <summary>
        /// evEditReport and evViewReport use the same gate and take no sender, so the choice
        /// between edit and view lies only in which manager method runs.
        /// </summary>
        private void evEditReport(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.evEditReport();
        }

        private void evViewReport(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.evViewReport();
        }

#endregion

#region Insert

        /// <summary>
        /// Tab click: only the Loc call, with no editor action.
        /// </summary>
        private void OnInsertTabClick(object sender, EventArgs e)
        {
            Loc.OnControlTranslate(sender, e);
        }

#region Pages
        
        /// <summary>
        /// Blank page and page break each get a separate manager method, and both are skipped when
        /// Loc.OnControlTranslate reports the click as handled.
        /// </summary>
        private void OnBlankPageButtonClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnBlankPageButtonClick();
        }

        private void OnPageBreakButtonClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnPageBreakButtonClick();
        }

#endregion

#region Tables

        private void OnTableInsertTableButtonClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnTableInsertTableButtonClick();
        }

#endregion

#region Illustrations

        private void OnImageButtonClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnImageButtonClick();
        }

#endregion

#region Hyperlinks

        /// <summary>
        /// Inserting and removing a hyperlink are separate manager entries. Removal passes no
        /// sender, so what gets removed is decided inside the manager.
        /// </summary>
        private void OnHyperlinkButtonClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnHyperlinkButtonClick();
        }

        private void OnRemoveHyperlinkButtonClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnRemoveHyperlinkButtonClick();
        }

#endregion

#region Headers and Footers

        /// <summary>
        /// The Header, Footer and Page Number buttons only pass through Loc. Their edit, remove and
        /// insert handlers below are the ones that forward to the manager.
        /// </summary>
        private void OnHeaderButtonClick(object sender, EventArgs e)
        {
            Loc.OnControlTranslate(sender, e);
        }

        private void OnEditHeaderButtonClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnEditHeaderButtonClick();
        }

        private void OnRemoveHeaderButtonClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnRemoveHeaderButtonClick();
        }

        private void OnFooterButtonClick(object sender, EventArgs e)
        {
            Loc.OnControlTranslate(sender, e);
        }

        private void OnEditFooterButtonClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnEditFooterButtonClick();
        }

        private void OnRemoveFooterButtonClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnRemoveFooterButtonClick();
        }

        private void OnPageNumberButtonClick(object sender, EventArgs e)
        {
            Loc.OnControlTranslate(sender, e);
        }

        private void OnInsertPageNumberButtonClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnInsertPageNumberButtonClick();
        }

        private void OnInsertNumberOfPagesButtonClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnInsertNumberOfPagesButtonClick();
        }

        private void OnRemovePageNumbersButtonClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnRemovePageNumbersButtonClick();
        }

        private void OnResetPageNumbersButtonClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnResetPageNumbersButtonClick();
        }

#endregion

#region Text

        private void OnTextFrameButtonClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnTextFrameButtonClick();
        }

        /// <summary>
        /// Forwards the clicked ButtonItem so the manager receives the item that was clicked. As
        /// with the other sender forwards, a sender of any other type arrives as null.
        /// </summary>
        private void OnShowTextFrameMarkerLinesButtonItemClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnShowTextFrameMarkerLinesButtonItemClick(sender as ButtonItem);
        }

        private void OnInsertSymbolButtonClick(object sender, EventArgs e)
        {
            Loc.OnControlTranslate(sender, e);
        }

        /// <summary>
        /// Unlike the list and spacing handlers, one handler serves every item of the gallery. The
        /// manager can therefore tell entries apart only through the ButtonItem it receives; the
        /// style gallery below works the same way.
        /// </summary>
        private void OnSymbolGalleryButtonClickEvent(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnSymbolGalleryButtonClickEvent(sender as ButtonItem);
        }

        private void OnStyleGalleryButtonClickEvent(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnStyleGalleryButtonClickEvent(sender as ButtonItem);
        }

#endregion

#region Script

        /// <summary>
        /// In the script and translation group, evRemoveInlineScript and evAddTranslationLabel are
        /// public, so code outside the form can call them directly with any sender. The others are
        /// private and run only through their event wiring.
        /// </summary>
        private void evInsertInlineScript(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.evInsertInlineScript();
        }

        public void evRemoveInlineScript(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.evRemoveInlineScript();
        }

        public void evAddTranslationLabel(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.evAddTranslationLabel();
        }

        private void evTranslationHighlight(object sender ,EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.evTranslationHighlight();
        }

        private void evTranslationExport(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.evTranslationExport();
        }

        private void evTranslationImport(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.evTranslationImport();
        }
        

#endregion

#endregion

#region Object

#region Style

        /// <summary>
        /// The Properties button reaches the manager under a different name,
        /// OnPropertyFrameDialogButtonItemClick. A search for the manager side by this handler's
        /// name will not find it.
        /// </summary>
        private void OnObjectPropertiesButtonClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnPropertyFrameDialogButtonItemClick();
        }

#endregion

#region Position

        /// <summary>
        /// Position menu parent: only the Loc call.
        /// </summary>
        private void OnObjectPositionButtonClick(object sender, EventArgs e)
        {
            Loc.OnControlTranslate(sender, e);
        }

        private void OnObjectSendToBackButtonClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnObjectSendToBackButtonClick();
        }

        private void OnObjectBringToFrontButtonClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnObjectBringToFrontButtonClick();
        }

#endregion

#region Text Wrapping

        private void OnObjectWrapTextButtonClick(object sender, EventArgs e)
        {
            Loc.OnControlTranslate(sender, e);
        }

        private void OnObjectFormatTabItemClick(object sender, EventArgs e)
        {
            Loc.OnControlTranslate(sender, e);
        }

        private void OnObjectLeftPositionButtonItemClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnObjectLeftPositionButtonItemClick();
        }

        private void OnObjectCenterPositionButtonItemClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnObjectCenterPositionButtonItemClick();
        }

        private void OnObjectRightPositionButtonItemClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnObjectRightPositionButtonItemClick();
        }

        private void OnSendBackwardButtonItemClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnSendBackwardButtonItemClick();
        }

        /// <summary>
        /// Clears the wrap toggle buttons before forwarding, as the wrap handlers do, so no wrap
        /// button is left checked by the ribbon after this action.
        /// </summary>
        private void OnSendBehindTextButtonItemClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
            {
                UntoggleTextWrapToogleButtons();
                _eventManager.OnSendBehindTextButtonItemClick();
            }
        }

        private void OnBringForwardButtonItemClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnBringForwardButtonItemClick();
        }

        private void OnBringInFrontOfTextButtonItemClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
            {
                UntoggleTextWrapToogleButtons();
                _eventManager.OnBringInFrontOfTextButtonItemClick();
            }
        }

        /// <summary>
        /// Each wrap handler resets the toggle buttons first and then forwards. The reset runs
        /// inside the Loc gate, so a click that Loc treats as handled leaves the current checks
        /// untouched.
        /// </summary>
        private void OnObjectWrapInLineWithTextButtonItemClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
            {
                UntoggleTextWrapToogleButtons();
                _eventManager.OnObjectWrapInLineWithTextButtonItemClick();
            }
        }

        private void OnObjectWrapTopAndBottomButtonItemClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
            {
                UntoggleTextWrapToogleButtons();
                _eventManager.OnObjectWrapTopAndBottomButtonItemClick();
            }
        }

        private void OnObjectWrapSquareButtonItemClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
            {
                UntoggleTextWrapToogleButtons();
                _eventManager.OnObjectWrapSquareButtonItemClick();
            }
        }

        private void OnObjectWrapBehindTextButtonItemClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
            {
                UntoggleTextWrapToogleButtons();
                _eventManager.OnObjectWrapBehindTextButtonItemClick();
            }
        }

        private void OnObjectWrapInFrontOfTextButtonItemClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
            {
                UntoggleTextWrapToogleButtons();
                _eventManager.OnObjectWrapInFrontOfTextButtonItemClick();
            }
        }

        /// <summary>
        /// In a chained assignment each '=' yields the value it assigned, so false flows from the
        /// rightmost assignment to every listed Checked property in one statement. It resets the
        /// in-line, in-front, square and top-and-bottom wrap buttons, and no button is set back to
        /// checked here.
        /// </summary>
        private void UntoggleTextWrapToogleButtons()
        {
            _objectWrapInLineWithTextButton.Checked =
            _objectWrapInFrontOfTextButton.Checked =
            _objectWrapSquareButton.Checked =
            _objectWrapTopAndBottomButton.Checked =
            _objectWrapInLineWithTextButton.Checked = false;
        }

#endregion


#endregion

#region Page Layout

        /// <summary>
        /// Page Layout tab: only the Loc call.
        /// </summary>
        private void OnPageLayoutTabClick(object sender, EventArgs e)
        {
            Loc.OnControlTranslate(sender, e);
        }

#region Page Setup

        /// <summary>
        /// The Orientation and Breaks parents only call Loc. Their items below carry the actions.
        /// </summary>
        private void OnOrientationButtonItemClick(object sender, EventArgs e)
        {
            Loc.OnControlTranslate(sender, e);
        }

        private void OnBreaksButtonItemClick(object sender, EventArgs e)
        {
            Loc.OnControlTranslate(sender, e);
        }

        private void OnMarginsAndPaperButtonClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnMarginsAndPaperButtonClick();
        }

        /// <summary>
        /// Portrait and landscape are separate manager calls rather than one call with a parameter,
        /// so each menu item needs its own handler.
        /// </summary>
        private void OnPortraitButtonItemClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnPortraitButtonItemClick();
        }

        private void OnLandscapeButtonItemClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnLandscapeButtonItemClick();
        }

#endregion

#region Columns

        /// <summary>
        /// Columns parent: only the Loc call.
        /// </summary>
        private void OnColumnsButtonClick(object sender, EventArgs e)
        {
            Loc.OnControlTranslate(sender, e);
        }
        /// <summary>
        /// One, two and three columns each map to their own manager method. No column count is
        /// passed, so the count is fixed by which method runs.
        /// </summary>
        private void OnOneColumnButtonItemClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnOneColumnButtonItemClick();
        }

        private void OnTwoColumnsButtonItemClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnTwoColumnsButtonItemClick();
        }

        private void OnThreeColumnsButtonItemClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnThreeColumnsButtonItemClick();
        }

        private void OnMoreColumnsButtonItemClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnMoreColumnsButtonItemClick();
        }

#endregion

#region Page Breaks

        /// <summary>
        /// The page, column, text wrapping, next page and continuous break handlers each get their
        /// own gated forward with no sender.
        /// </summary>
        private void OnBreakPageButtonItemClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnBreakPageButtonItemClick();
        }

        private void OnBreakColumnButtonItemClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnBreakColumnButtonItemClick();
        }

        private void OnBreakTextWrappingButtonItemClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnBreakTextWrappingButtonItemClick();
        }

        private void OnBreakNextPageButtonItemClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnBreakNextPageButtonItemClick();
        }

        private void OnBreakContinousButtonItemClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnBreakContinousButtonItemClick();
        }

#endregion

#region Page Background

        private void OnPageBordersButtonClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnPageBordersButtonClick();
        }

#endregion

#region Labels

        private void OnLabelsReportButtonClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnLabelsReportButtonClick();
        }

        /// <summary>
        /// Adding and removing the labels report both forward without a sender, gated like the
        /// rest.
        /// </summary>
        private void OnRemoveLabelsReportButtonClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnRemoveLabelsReportButtonClick();
        }

#endregion

#endregion

        /// <summary>
        /// Raised by the Send Email button with an EmailEventArg as its EventArgs. Subscribers must
        /// cast the argument to read EmailMsg and the attachment path, because the plain
        /// EventHandler signature does not enforce that type.
        /// </summary>
        public event EventHandler SendEmailHandler;

        /// <summary>
        /// Redo and Print forward directly, without a Loc gate.
        /// </summary>
        private void OnRedoButtonClick(object sender, EventArgs e)
        {
            _eventManager.OnRedoButtonClick();
        }

		private void OnPrintButtonClick(object sender, EventArgs e)
		{
            _eventManager.OnPrintButtonClick();
        }

        /// <summary>
        /// Exports the current document to a PDF named from the source, or from a fixed fallback,
        /// plus a timestamp. It then raises SendEmailHandler with that single path as the
        /// attachment. Everything sits in one try block: a failure in the export or in any
        /// subscriber is shown as a message box with only the exception message, and the event is
        /// not raised if the export throws.
        /// </summary>
        private void OnSendEmailButtonClick(object sender, EventArgs e)
        {
            try
            {
                // The file name is appended directly to the string returned here, so no path
                // separator is inserted at this point.
                string pdfPath = HN_Utils.GetCcsDirectory();
                // For a PermanentDataID source, the source ID rendered with '_' forms the base
                // name. Any other source mode falls back to "GeneratedReport".
                if (SourceMode == eSource.PermanentDataID)
                    pdfPath += SourceID.AsText("_");
                else
                    pdfPath += "GeneratedReport";

                // Appends '_', then local time as day_month_four-digit-year_hour_minute_second on
                // a 24-hour clock, then ".pdf". Because the resolution is one second, two sends
                // from the same source within one second produce the same file name.
                pdfPath += "_" + DateTime.Now.ToString("dd_MM_yyyy_HH_mm_ss") + ".pdf";
                // The event is raised only after this export returns, so subscribers receive a
                // path that has already been written.
                Structure.ExportAs(pdfPath, TXTextControl.StreamType.AdobePDF);

                // The new EmailMessage has only AttachmentsPaths set, and that list holds one
                // entry: the PDF just written.
                EmailEventArg emailArg = new EmailEventArg()
                        {
                            EmailMsg = new EmailMessage()
                            {
                                AttachmentsPaths = new List<string>() { pdfPath }
                            }
                        };

                // With no subscribers, the null-conditional call does nothing: the PDF stays on
                // disk, nothing is sent and no error is shown.
                SendEmailHandler?.Invoke(this, emailArg);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #region Print/Export
        /// <summary>
        /// PDF, plain text, ASC and DOC exports go through the manager, while the TX Text Control
        /// and RTF exports below are handled in the form itself.
        /// </summary>
        private void OnExportPDFClick(object sender, EventArgs e)
        {
            _eventManager.OnExportPDFClick();
        }

        private void OnExportPlainTextClick(object sender, EventArgs e)
        {
            _eventManager.OnExportPlainTextClick();
        }

        private void OnExportASCClick(object sender, EventArgs e)
        {
            _eventManager.OnExportASCClick();
        }

        private void OnExportDOCClick(object sender, EventArgs e)
        {
            _eventManager.OnExportDOCClick();
        }

        /// <summary>
        /// Saves _textControl in InternalUnicodeFormat to a path the user chooses. The dialog has
        /// no filter, so the name and extension are used as typed, and cancelling does nothing.
        /// </summary>
        private void OnExportTxTextControl(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // Any existing file at that path is deleted before the save, so the save always
                // starts with no file at that path.
                if (File.Exists(sfd.FileName))
                    File.Delete(sfd.FileName);

                _textControl.Save(sfd.FileName, TXTextControl.StreamType.InternalUnicodeFormat);
            }
        }
        private void OnExportRTF(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            // A filter string pairs a display label with a pattern, separated by '|'. This one
            // offers only *.rtf.
            sfd.Filter = "RTF File|*.rtf";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                if (File.Exists(sfd.FileName))
                    File.Delete(sfd.FileName);

                // Same delete-then-save order as the native export, here in RichTextFormat.
                _textControl.Save(sfd.FileName, TXTextControl.StreamType.RichTextFormat);
            }
        }
#endregion

        /// <summary>
        /// Layout tab: only the Loc call.
        /// </summary>
        private void OnLayoutTabItemClick(object sender, EventArgs e)
        {
            Loc.OnControlTranslate(sender, e);
        }

        #region Table

        /// <summary>
        /// These three only call Loc. The split, delete and select actions in this region are
        /// forwarded by the separate OnTable and cell handlers below.
        /// </summary>
        private void OnSplitTableButtonClick(object sender, EventArgs e)
        {
            Loc.OnControlTranslate(sender, e);
        }
             
        private void OnDeleteTableButtonClick(object sender, EventArgs e)
        {
            Loc.OnControlTranslate(sender, e);
        }
             
        private void OnSelectTableButtonClick(object sender, EventArgs e)
        {
            Loc.OnControlTranslate(sender, e);
        }

        private void OnTableSettingsButtonClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnTableSettingsButtonClick();
        }

        private void OnTableDeleteTableButtonClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnTableDeleteTableButtonClick();
        }

        private void OnTableSelectTableButtonClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnTableSelectTableButtonClick();
        }

        /// <summary>
        /// Deleting columns or rows, the whole row or column, and shifting cells left each map to
        /// their own gated manager method.
        /// </summary>
        private void OnTableDeleteColumnsButtonClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnTableDeleteColumnsButtonClick();
        }

        private void OnTableDeleteRowsButtonClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnTableDeleteRowsButtonClick();
        }

        private void OnShiftCellsLeftButtonClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnShiftCellsLeftButtonClick();
        }

        private void OnDeleteEntireRowButtonClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnDeleteEntireRowButtonClick();
        }

        private void OnDeleteEntireColumnButtonClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnDeleteEntireColumnButtonClick();
        }

        private void OnInsertTableColumnLeftButtonClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnInsertTableColumnLeftButtonClick();
        }

        private void OnInsertTableColumnRightButtonClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnInsertTableColumnRightButtonClick();
        }

        /// <summary>
        /// Row inserts above and below, like column inserts left and right, use one manager method
        /// per direction, with no position passed.
        /// </summary>
        private void OnInsertTableRowAboveClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnInsertTableRowAboveClick();
        }

        private void OnInsertTableRowBelowClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnInsertTableRowBelowClick();
        }

        private void OnTableSelectRowButtonClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnTableSelectRowButtonClick();
        }

        private void OnTableSelectColumnButtonClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnTableSelectColumnButtonClick();
        }

        private void OnTableSelectCellButtonClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnTableSelectCellButtonClick();
        }

        private void OnTableMergeCellsButtonClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnTableMergeCellsButtonClick();
        }

        private void OnTableSplitCellsButtonClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnTableSplitCellsButtonClick();
        }

        /// <summary>
        /// Splitting above and below are separate forwards. The generic split button at the start
        /// of this region only calls Loc.
        /// </summary>
        private void OnTableSplitTableAboveButtonClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnTableSplitTableAboveButtonClick();
        }

        private void OnTableSplitTableBelowButtonClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
                _eventManager.OnTableSplitTableBelowButtonClick();
        }

        /// <summary>
        /// Forwards the toggle, then sets Checked from _textControl.Tables.GridLines instead of
        /// flipping it. The button therefore reflects the control's actual state even if the
        /// manager call left the grid lines unchanged. The read-back must come after the forward,
        /// or the button would show the old value.
        /// </summary>
        private void OnTableGridLinesButtonClick(object sender, EventArgs e)
        {
            if(!Loc.OnControlTranslate(sender, e))
            {
                _eventManager.OnTableGridLinesButtonClick();

                // necessary for setting the grid lines toggle
                _tableGridLinesButton.Checked = _textControl.Tables.GridLines;
            }
        }

        /// <summary>
        /// The popup-showing handlers forward without a Loc gate and without the sender, unlike the
        /// item clicks in this region.
        /// </summary>
        private void OnTableSelectButtonPopupShowing(object sender, EventArgs e)
        {
            _eventManager.OnTableSelectButtonPopupShowing();
        }

        private void OnTableDeleteButtonPopupShowing(object sender, EventArgs e)
        {
            _eventManager.OnTableDeleteButtonPopupShowing();
        }

        private void OnTableSplitTableButtonPopupShowing(object sender, EventArgs e)
        {
            _eventManager.OnTableSplitTableButtonPopupShowing();
        }

        #endregion
    }
}
