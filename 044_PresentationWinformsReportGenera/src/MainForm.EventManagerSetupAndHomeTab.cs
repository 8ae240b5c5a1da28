/*
 * Routes ribbon commands of the report designer to the form's editors. Code-editor commands go to
 * whatever editor GetCurrentCodeEditor returns, and Home-tab commands change the selection or the
 * input format of the text control held in _mainForm. EventManager keeps the MainForm it was built
 * with and reaches all shared state through it: the field manager's current selection, the
 * document structure, the culture settings and the context tree. Most formatting handlers end with
 * SetDocumentModified(true), and dialog-based ones do so only when the dialog returns OK. The
 * compile and view commands parse the whole structure and rebuild the context tree navigation
 * before compiling, and they stop when parsing fails.
 */
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.PropertyGridView;
using DevComponents.DotNetBar.Rendering;
using DevComponents.Editors.DateTimeAdv;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Kernel.dotnet;
using Kernel.dotnet.Email;
using Kernel.dotnet.Error;
using Kernel.dotnet.Locale;
using Kernel.dotnet.ReportGenerator;
using Kernel.dotnet.ReportGenerator.Parser.Symbol;
using Microsoft.VisualBasic;
using Presentation.Winforms;
using Presentation.Winforms.ReportGenerator;
using TXTextControl;
using TXTextControl.DocumentServer.Fields;

namespace Presentation.Winforms.ReportGenerator
{
    public partial class MainForm : DevComponents.DotNetBar.Office2007RibbonForm
    {
        /// <summary>
        /// Registry key path in the current user's hive. It is static and read-only, so all
        /// MainForm instances share the same string.
        /// </summary>
        internal static readonly String _register = @"HKEY_CURRENT_USER\Software\VALRONIX\ReportGenerator";

        public partial class EventManager
        {

            /// <summary>
            /// The form whose controls and data every handler reads and changes. It is set by the
            /// constructor, and no handler checks it for null.
            /// </summary>
            private MainForm _mainForm;
            /// <summary>
            /// Preset page margins, each built from four values. _averageMargin differs from
            /// _normalMargin only in its first and third values, which are 75.19685 instead of 100.
            /// _largeMargin raises those two values to 200, and _tightMargin sets all four to 50.
            /// </summary>
            public readonly TXTextControl.PageMargins _normalMargin = new TXTextControl.PageMargins(100, 100, 100, 100);
            public readonly TXTextControl.PageMargins _tightMargin = new TXTextControl.PageMargins(50, 50, 50, 50);
            public readonly TXTextControl.PageMargins _averageMargin = new TXTextControl.PageMargins(75.19685, 100, 75.19685, 100);
            public readonly TXTextControl.PageMargins _largeMargin = new TXTextControl.PageMargins(200, 100, 200, 100);
            readonly int defaultMinValueSizeColumnTwips = 272;
            bool _showVariableNames = false;

            /// <summary>
            /// Stores the form as given with no validation, so an EventManager built with null
            /// throws in its first handler.
            /// </summary>
            public EventManager(MainForm mainForm)
            {
                _mainForm = mainForm;
            }

            /// <summary>
            /// Each code-editor command is forwarded to the editor that GetCurrentCodeEditor
            /// returns. The null-conditional call turns the command into a no-op whenever that
            /// method returns null.
            /// </summary>
            public void OnIndentCodeButtonClick()
            {
                _mainForm.GetCurrentCodeEditor()?.AutoIndentAll();
            }

            public void OnUncommentButtonClick()
            {
                _mainForm.GetCurrentCodeEditor()?.UncommentSelected();
            }

            public void OnBraceButtonClick()
            {
                _mainForm.GetCurrentCodeEditor()?.SwitchBrace();
            }

            public void OnCommentButtonClick()
            {
                _mainForm.GetCurrentCodeEditor()?.CommentSelected();
            }

            /// <summary>
            /// Searches in the active code editor. OnFindButtonHomeItemClick and
            /// OnReplaceButtonHomeItemClick search the report text control instead.
            /// </summary>
            public void OnFindButtonSourceCodeClick()
            {
                _mainForm.GetCurrentCodeEditor()?.Find();
            }

            public void OnReplaceButtonSourceCodeClick()
            {
                _mainForm.GetCurrentCodeEditor()?.Replace();
            }

            public void OnIndentIncreaseButtonSourceCodeClick()
            {
                _mainForm.GetCurrentCodeEditor()?.IncreaseIndent();
            }

            public void OnIndentDecreaseButtonSourceCodeClick()
            {
                _mainForm.GetCurrentCodeEditor()?.DecreaseIndent();
            }

            /// <summary>
            /// Saves with the argument true, the same value the compile path passes. evViewReport
            /// passes false and checks the returned bool.
            /// </summary>
            public void OnFileSaveButtonClick()
            {
                _mainForm.Save(true);
            }

            /// <summary>
            /// Saves first and then parses the whole structure. The context tree navigation is
            /// rebuilt and the structure compiled, with _mainForm._errors handed to the compiler,
            /// only when ParseAll succeeds. After a failed parse the command ends with the save
            /// already done.
            /// </summary>
            public void OnFileCompileSaveButtonClick()
            {
                _mainForm.Save(true);
                if (_mainForm.Structure.ParseAll(false))
                {
                    // Navigation is rebuilt before compiling, so the tree reflects the structure
                    // that was just parsed even if compilation then fails.
                    _mainForm._contextTreeControl.BuildNavigation();
                    CodeCompiler.CompileStructure(_mainForm.Structure, _mainForm._errors);
                }
            }

            /// <summary>
            /// Passes -1, which openScriptReport lowers by one, so AddTabPage receives -2.
            /// </summary>
            public void evOpenScriptReport()
            {
                openScriptReport(-1);
            }

            /// <summary>
            /// Renames whichever field is selected, checking parameter, text and image fields in
            /// that order. Only the first non-null selection is renamed, even if more than one is
            /// set.
            /// </summary>
            public void evEditName()
            {
                if (_mainForm._fieldManager.ParameterFieldSelected != null)
                {
                    // Interaction.InputBox returns an empty string when the user cancels.
                    // Cancelling or clearing the box therefore leaves the name unchanged, because
                    // of the check that follows.
                    var r = Interaction.InputBox(_mainForm.Loc.Translate(158,"__Edit field name"), _mainForm.Loc.Translate(179, "__Object Name"), 
                        _mainForm._fieldManager.ParameterFieldSelected.Name, -1, -1);
                    if( !string.IsNullOrEmpty(r) )
                    {
                        // A parameter field is renamed through SetName, while text and image
                        // fields get their Name property assigned directly.
                        _mainForm._fieldManager.ParameterFieldSelected.SetName(r);
                    }
                }
                else if(_mainForm._fieldManager.TextFieldSelected != null)
                {
                    var r = Interaction.InputBox(_mainForm.Loc.Translate(158, "__Edit field name"), _mainForm.Loc.Translate(179, "__Object Name"),
                        _mainForm._fieldManager.TextFieldSelected.Name, -1, -1);
                    if (!string.IsNullOrEmpty(r))
                    {
                        _mainForm._fieldManager.TextFieldSelected.Name = r;
                    }
                }
                else if (_mainForm._fieldManager.ImageFieldSelected != null)
                {
                    var r = Interaction.InputBox(_mainForm.Loc.Translate(158, "__Edit field name"), _mainForm.Loc.Translate(179, "__Object Name"),
                        _mainForm._fieldManager.ImageFieldSelected.Name, -1, -1);
                    if (!string.IsNullOrEmpty(r))
                    {
                        _mainForm._fieldManager.ImageFieldSelected.Name = r;
                    }
                }
            }

            /// <summary>
            /// Same as evOpenScriptReport: -1 becomes -2 in openScriptHeader before AddTabPage.
            /// </summary>
            public void evOpenScriptHeader()
            {
                openScriptHeader(-1);
            }

            /// <summary>
            /// Copies the checkbox state straight into the structure; nothing else is recomputed
            /// here.
            /// </summary>
            public void evApplyNumberOfDigitsByDefaultChanged()
            {
                _mainForm.Structure.ApplyNumberOfDigitsByDefault = _mainForm.cbCultureApplyByDefaultDigits.Checked;
            }

            /// <summary>
            /// The passed combo box is not read. updateCultureInformation takes no arguments.
            /// </summary>
            public void evCultureChanged(DevComponents.DotNetBar.ComboBoxItem cbCulture)
            {
                _mainForm.updateCultureInformation();
            }

            public void evCultureDecimalDigitsChanged()
            {
                int digit = 0;
                // int.TryParse uses the current culture. "2" sets two decimal digits, while "" or
                // "2.5" fail and keep the previous value. NumberFormatInfo accepts only 0 to 99
                // for this property.
                if( int.TryParse(_mainForm.tbCultureDecimalDigits.Text, out digit))
                {
                    _mainForm.Structure.SelectedCulture.NumberFormat.NumberDecimalDigits = digit;
                }
            }

            public void evCultureDecimalSeparatorChanged()
            {
                // The box text is assigned as is. NumberFormatInfo rejects null and, for the
                // decimal separator, an empty string, so an empty box is ignored here.
                if (!string.IsNullOrEmpty(_mainForm.tbCultureDecimalSeparator.Text))
                {
                    _mainForm.Structure.SelectedCulture.NumberFormat.NumberDecimalSeparator = _mainForm.tbCultureDecimalSeparator.Text;
                }
            }

            public void evCultureGroupSeparatorChanged()
            {
                // Unlike the decimal separator handler, there is no emptiness check here, so an
                // empty box is passed on as an empty string.
                _mainForm.Structure.SelectedCulture.NumberFormat.NumberGroupSeparator = _mainForm.tbCultureGroupSeparator.Text;
            }

            /// <summary>
            /// Updates the WYSIWYG data and the structure's entry point first, then resets and
            /// saves the context tree, and only then reparses. The reparse therefore runs with the
            /// new entry point in place. Navigation is rebuilt only when ParseAll succeeds.
            /// </summary>
            public void evStartingLocationChanged(DevComponents.DotNetBar.ComboBoxItem cbStartingLocations)
            {
                // The selected combo item carries a StartingLocation in its Tag. Only that
                // location's Name is used, both for the WYSIWYG data and for the structure.
                var item = cbStartingLocations.SelectedItem as ComboBoxItem;
                var startLoc = item.Tag as StartingLocation;
                _mainForm._workingWYSIWYGData.SetStartingLocation(startLoc.Name);
                _mainForm.Structure.InitializeEntryPoint(startLoc.Name);
                _mainForm._contextTreeControl.ContextTreeResetEntryPoint();
                _mainForm._contextTreeControl.SaveData();
                if (_mainForm.Structure.ParseAll(false))
                {
                    _mainForm._contextTreeControl.BuildNavigation();
                }
            }

            public void evContextTreeLanguageChanged(DevComponents.DotNetBar.ComboBoxItem cbContextLanguages)
            {
                var item = cbContextLanguages.SelectedItem as ComboBoxItem;
                // Nothing happens when no item is selected. Otherwise the Tag is unboxed as
                // eLanguageCode, so each item in this box must carry that enum value.
                if (item != null)
                {
                    _mainForm._contextTreeControl.ContextSetLanguage((eLanguageCode)item.Tag);
                }
            }

            /// <summary>
            /// Lowers the caller's line number by one before AddTabPage: openScriptReport(10)
            /// passes 9. openSourceCode and openScriptHeader follow the same rule for their own tab
            /// types, each with its own translated title.
            /// </summary>
            public void openScriptReport(int lineNumber)
            {
                _mainForm.AddTabPage(TabPageReportGenerator.ePageType.ScriptReport,
                    _mainForm.Loc.Translate(629, "__Script Report"),
                    lineNumber - 1);
            }

            public void openSourceCode(int lineNumber)
            {
                _mainForm.AddTabPage(TabPageReportGenerator.ePageType.SourceCode,
                    _mainForm.Loc.Translate(632, "__Source Code"),
                    lineNumber - 1);
            }

            public void openScriptHeader(int lineNumber)
            {
                _mainForm.AddTabPage(TabPageReportGenerator.ePageType.ScriptHeader,
                    _mainForm.Loc.Translate(631, "__Script Header"),
                    lineNumber - 1);
            }

            /// <summary>
            /// Clipboard commands act on the report text control, not on a code editor. Each one
            /// marks the document modified after the call.
            /// </summary>
            public void OnPasteButtonClick()
            {
                _mainForm._textControl.Paste();
                _mainForm.SetDocumentModified(true);
            }

            public void OnCutButtonClick()
            {
                _mainForm._textControl.Cut();
                _mainForm.SetDocumentModified(true);
            }

            public void OnCopyButtonClick()
            {
                _mainForm._textControl.Copy();
                _mainForm.SetDocumentModified(true);
            }

            /// <summary>
            /// Find and replace open the text control's own dialogs and leave the modified flag as
            /// it is.
            /// </summary>
            public void OnFindButtonHomeItemClick()
            {
                _mainForm._textControl.Find();
            }

            public void OnReplaceButtonHomeItemClick()
            {
                _mainForm._textControl.Replace();
            }

            /// <summary>
            /// Jumps to a page or section chosen in GoToForm. The page list is fetched before the
            /// dialog opens: if GetPages throws, its message is shown and the dialog never appears.
            /// </summary>
            public void OnGoToButtonHomeClick()
            {

                PageCollection pages = null;
                try
                {
                    pages = _mainForm._textControl.GetPages();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, _mainForm.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // Bounds the dialog by the current page count and section count, and copies the
                // form's right-to-left setting.
                var f = new GoToForm(_mainForm);
                f.MaxPages = _mainForm._textControl.Pages;
                f.MaxSections = _mainForm._textControl.Sections.Count;
                f.RightToLeft = _mainForm.RightToLeft;

                // Nothing moves unless the dialog returns OK. IsSection decides whether f.Number
                // indexes the section collection or the page list.
                if (f.ShowDialog() == DialogResult.OK)
                {
                    if (f.IsSection)
                    {
                        // The selection is moved first because the GetItem() calls that follow
                        // read the section at the current input position. In the opposite order
                        // they would read the section that was selected before.
                        _mainForm._textControl.Selection.Start = _mainForm._textControl.Sections[f.Number].Start - 1;

                        // Scrolling keeps the horizontal offset and moves vertically to the top of
                        // the section's first character. When the section's start lies past
                        // TextChars.Count, the top of the line indexed by Lines.Count is used
                        // instead.
                        _mainForm._textControl.ScrollLocation = _mainForm._textControl.Sections.GetItem().Start <= _mainForm._textControl.TextChars.Count
                            ? new Point(_mainForm._textControl.ScrollLocation.X, _mainForm._textControl.TextChars[_mainForm._textControl.Sections.GetItem().Start].Bounds.Top)
                            : new Point(_mainForm._textControl.ScrollLocation.X, _mainForm._textControl.Lines[_mainForm._textControl.Lines.Count].TextBounds.Top);
                    }
                    else
                    {
                        // Pages follow the same order. The selection goes to one before the page's
                        // Start value, then the view scrolls to the top of the page that GetItem()
                        // returns for that position, keeping the horizontal offset.
                        _mainForm._textControl.Selection.Start = pages[f.Number].Start - 1;
                        _mainForm._textControl.ScrollLocation = new Point(_mainForm._textControl.ScrollLocation.X, pages.GetItem().Bounds.Top);
                    }
                }
            }

            /// <summary>
            /// Toggles bold on the selection by negating its current value and marks the document
            /// modified. Italic and strikeout below work the same way.
            /// </summary>
            public void OnBoldButtonClick()
            {
                _mainForm._textControl.Selection.Bold = !_mainForm._textControl.Selection.Bold;
                _mainForm.SetDocumentModified(true);
            }

            public void OnItalicButtonClick()
            {
                _mainForm._textControl.Selection.Italic = !_mainForm._textControl.Selection.Italic;
                _mainForm.SetDocumentModified(true);
            }

            public void OnUnderlinedButtonClick()
            {
                // Only Single counts as underlined here. A selection with None or any other
                // underline style becomes Single, and only Single is cleared to None.
                if (_mainForm._textControl.Selection.Underline == FontUnderlineStyle.Single)
                {
                    _mainForm._textControl.Selection.Underline = FontUnderlineStyle.None;
                }
                else
                {
                    _mainForm._textControl.Selection.Underline = FontUnderlineStyle.Single;
                }
                _mainForm.SetDocumentModified(true);
            }

            public void OnStrikeThroughButtonClick()
            {
                _mainForm._textControl.Selection.Strikeout = !_mainForm._textControl.Selection.Strikeout;
                _mainForm.SetDocumentModified(true);
            }

            /// <summary>
            /// Dialog commands mark the document modified only when the dialog returns OK, so
            /// cancelling leaves the flag as it was.
            /// </summary>
            public void OnFontSettingsButtonClick()
            {
                if (_mainForm._textControl.FontDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    _mainForm.SetDocumentModified(true);
                }
            }

            public void OnFontSizeComboBoxTextChanged(DevComponents.DotNetBar.ComboBoxItem comboBoxItem)
            {
                if (!string.IsNullOrEmpty(comboBoxItem.Text))
                {
                    // TX Text Control measures font size in twips, 20 per point: a box value of 12
                    // becomes 240. Text that is not a number, such as a partly typed entry, is
                    // ignored.
                    double points;
                    if (!double.TryParse(comboBoxItem.Text.ToString(), out points))
                    {
                        return;
                    }
                    // double.TryParse follows the current culture, so "10,5" parses in a culture
                    // with a comma decimal separator. Rounding before the cast keeps fractions:
                    // 10.5 gives 210, and 10.53 gives 210.6, which rounds to 211. The comparison
                    // below keeps an unchanged size from marking the document modified.
                    int intPointsTwips = (int)Math.Round(points * 20);
                    if (_mainForm._textControl.Selection.FontSize != intPointsTwips)
                    {
                        _mainForm._textControl.Selection.FontSize = intPointsTwips;
                        _mainForm.SetDocumentModified(true);
                    }
                }
            }

            public void OnFontNameComboBoxSelectedIndexChanged(DevComponents.DotNetBar.ComboBoxItem comboBoxItem)
            {
                // A null selection is ignored, and the name is applied only when it differs from
                // the selection's font. Reselecting the current font therefore leaves the modified
                // flag alone.
                if (comboBoxItem.SelectedItem != null &&
                    _mainForm._textControl.Selection.FontName != comboBoxItem.SelectedItem.ToString())
                {
                    _mainForm._textControl.Selection.FontName = comboBoxItem.SelectedItem.ToString();
                    _mainForm.SetDocumentModified(true);
                }
            }

            public void OnFontColorPickerDropDownSelectedColorChanged(DevComponents.DotNetBar.ColorPickerDropDown _FontColorPicker)
            {
                // Ignores Color.Empty from the picker, a null selection, and a color equal to the
                // current one. Only a real change sets the fore color and the modified flag.
                if (_FontColorPicker.SelectedColor != System.Drawing.Color.Empty &&
                    _mainForm._textControl.Selection != null &&
                    _mainForm._textControl.Selection.ForeColor != _FontColorPicker.SelectedColor)
                {
                    _mainForm._textControl.Selection.ForeColor = _FontColorPicker.SelectedColor;
                    _mainForm.SetDocumentModified(true);
                }
            }

            /// <summary>
            /// Same guards as the fore color handler, applied to TextBackColor.
            /// </summary>
            public void OnFontBackgroundPickerDropDownSelectedColorChanged(DevComponents.DotNetBar.ColorPickerDropDown _FontColorPicker)
            {
                if (_FontColorPicker.SelectedColor != System.Drawing.Color.Empty &&
                    _mainForm._textControl.Selection != null &&
                    _mainForm._textControl.Selection.TextBackColor != _FontColorPicker.SelectedColor)
                {
                    _mainForm._textControl.Selection.TextBackColor = _FontColorPicker.SelectedColor;
                    _mainForm.SetDocumentModified(true);
                }
            }

            /// <summary>
            /// Click counterpart of the background change handler, with identical guards, so
            /// clicking the picker reapplies its shown color.
            /// </summary>
            public void OnFontBackgroundPickerClicked(DevComponents.DotNetBar.ColorPickerDropDown _FontColorPicker)
            {
                if (_FontColorPicker.SelectedColor != System.Drawing.Color.Empty &&
                _mainForm._textControl.Selection != null &&
                _mainForm._textControl.Selection.TextBackColor != _FontColorPicker.SelectedColor)
                {
                    _mainForm._textControl.Selection.TextBackColor = _FontColorPicker.SelectedColor;
                    _mainForm.SetDocumentModified(true);
                }
            }

            /// <summary>
            /// Click counterpart of the fore color change handler, with the same three guards.
            /// </summary>
            public void OnFontColorPickerClicked(DevComponents.DotNetBar.ColorPickerDropDown _FontColorPicker)
            {
                if (_FontColorPicker.SelectedColor != System.Drawing.Color.Empty &&
                    _mainForm._textControl.Selection != null &&
                    _mainForm._textControl.Selection.ForeColor != _FontColorPicker.SelectedColor)
                {
                    _mainForm._textControl.Selection.ForeColor = _FontColorPicker.SelectedColor;
                    _mainForm.SetDocumentModified(true);
                }
            }

            /// <summary>
            /// Font size is in twips, so each step adds 40, which is two points: a 12 pt selection
            /// (240) becomes 14 pt (280).
            /// </summary>
            public void OnFontSizeIncreaseButtonClick()
            {
                _mainForm._textControl.Selection.FontSize = _mainForm._textControl.Selection.FontSize + 40;
                _mainForm.SetDocumentModified(true);
            }

            /// <summary>
            /// Subtracts the same 40-twip step: 280 becomes 240, which is 12 points.
            /// </summary>
            public void OnFontSizeDecreaseButtonClick()
            {
                _mainForm._textControl.Selection.FontSize = _mainForm._textControl.Selection.FontSize - 40;
                _mainForm.SetDocumentModified(true);
            }

            public void OnClearFormattingClicked()
            {
                _mainForm._textControl.Selection.RemoveInlineStyles();
            }

            /// <summary>
            /// Superscript and subscript are set on the input format, not on the selection. The new
            /// value is the negation of the button's Checked state as read when the handler runs.
            /// </summary>
            public void OnSuperIndexButtonClick(DevComponents.DotNetBar.ButtonItem buttonSuper)
            {
                _mainForm._textControl.InputFormat.Superscript = !(buttonSuper.Checked);
                _mainForm.SetDocumentModified(true);
            }

            public void OnSubIndexButtonClick(DevComponents.DotNetBar.ButtonItem buttonSub)
            {
                _mainForm._textControl.InputFormat.Subscript = !(buttonSub.Checked);
                _mainForm.SetDocumentModified(true);
            }

            /// <summary>
            /// A selected image that is not inserted AsCharacter takes the alignment first.
            /// Otherwise a selected text frame that is not AsCharacter takes it. Otherwise the
            /// paragraphs of the selection are aligned. Center and right alignment use the same
            /// order.
            /// </summary>
            public void OnLeftAlignButtonClick()
            {
                if (_mainForm._fieldManager.ImageFieldSelected != null &&
                    _mainForm._fieldManager.ImageFieldSelected.InsertionMode != ImageInsertionMode.AsCharacter)
                {
                    _mainForm._fieldManager.ImageFieldSelected.Alignment = TXTextControl.HorizontalAlignment.Left;
                    _mainForm.SetDocumentModified(true);
                }
                else if (_mainForm._fieldManager.TextFrameSelected != null &&
                        _mainForm._fieldManager.TextFrameSelected.InsertionMode != TextFrameInsertionMode.AsCharacter)
                {
                    _mainForm._fieldManager.TextFrameSelected.Alignment = TXTextControl.HorizontalAlignment.Left;
                    _mainForm.SetDocumentModified(true);
                }
                else
                {
                    SetParagraphAlignment(TXTextControl.HorizontalAlignment.Left);
                }
            }

            public void OnCenterAlignButtonClick()
            {
                if (_mainForm._fieldManager.ImageFieldSelected != null &&
                    _mainForm._fieldManager.ImageFieldSelected.InsertionMode != ImageInsertionMode.AsCharacter)
                {
                    _mainForm._fieldManager.ImageFieldSelected.Alignment = TXTextControl.HorizontalAlignment.Center;
                    _mainForm.SetDocumentModified(true);
                }
                else if (_mainForm._fieldManager.TextFrameSelected != null &&
                        _mainForm._fieldManager.TextFrameSelected.InsertionMode != TextFrameInsertionMode.AsCharacter)
                {
                    _mainForm._fieldManager.TextFrameSelected.Alignment = TXTextControl.HorizontalAlignment.Center;
                    _mainForm.SetDocumentModified(true);
                }
                else
                {
                    SetParagraphAlignment(TXTextControl.HorizontalAlignment.Center);
                }
            }

            public void OnRightAlignButtonClick()
            {
                if (_mainForm._fieldManager.ImageFieldSelected != null &&
                    _mainForm._fieldManager.ImageFieldSelected.InsertionMode != ImageInsertionMode.AsCharacter)
                {
                    _mainForm._fieldManager.ImageFieldSelected.Alignment = TXTextControl.HorizontalAlignment.Right;
                    _mainForm.SetDocumentModified(true);
                }
                else if (_mainForm._fieldManager.TextFrameSelected != null &&
                        _mainForm._fieldManager.TextFrameSelected.InsertionMode != TextFrameInsertionMode.AsCharacter)
                {
                    _mainForm._fieldManager.TextFrameSelected.Alignment = TXTextControl.HorizontalAlignment.Right;
                    _mainForm.SetDocumentModified(true);
                }
                else
                {
                    SetParagraphAlignment(TXTextControl.HorizontalAlignment.Right);
                }
            }

            public void OnJustifyAlignButtonClick()
            {
                if (_mainForm._fieldManager.TextFrameSelected == null ||
                    _mainForm._fieldManager.TextFrameSelected.InsertionMode == TextFrameInsertionMode.AsCharacter ||
                    _mainForm._fieldManager.ImageFieldSelected == null ||
                    _mainForm._fieldManager.ImageFieldSelected.InsertionMode == ImageInsertionMode.AsCharacter)
                {
                    SetParagraphAlignment(TXTextControl.HorizontalAlignment.Justify);
                }
            }            

            /// <summary>
            /// Aligns the paragraphs of the current selection and marks the document modified even
            /// if the alignment was already set.
            /// </summary>
            internal void SetParagraphAlignment(TXTextControl.HorizontalAlignment alignment)
            {
                _mainForm._textControl.Selection.ParagraphFormat.Alignment = alignment;
                _mainForm.SetDocumentModified(true);
            }

            /// <summary>
            /// Raises the list level before indenting, so a list paragraph goes one level deeper as
            /// it moves right. Both calls run even when the selection is not in a list.
            /// </summary>
            public void OnIndentIncreaseButtonClick()
            {
                _mainForm._textControl.Selection.ListFormat.Level += 1;
                _mainForm._textControl.Selection.IncreaseIndent();
                _mainForm.SetDocumentModified(true);
            }

            public void OnIndentDecreaseButtonClick()
            {
                // The level is lowered only from 2 or above, so this handler never takes it below
                // 1. At level 1 only the indent shrinks.
                if (_mainForm._textControl.Selection.ListFormat.Level >= 2)
                {
                    _mainForm._textControl.Selection.ListFormat.Level -= 1;
                }
                _mainForm._textControl.Selection.DecreaseIndent();
                _mainForm.SetDocumentModified(true);
            }

            public void OnParagraphSettingsButtonClick()
            {
                if (_mainForm._textControl.ParagraphFormatDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    _mainForm.SetDocumentModified(true);
                }
            }

            public void OnCharacterSettingsButtonClick()
            {
                if (_mainForm._textControl.FontDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    _mainForm.SetDocumentModified(true);
                }
            }

            public void OnControlCharsButtonClick()
            {
                // Flips the control-character display setting of the text control without touching
                // the modified flag.
                _mainForm._textControl.ControlChars = !_mainForm._textControl.ControlChars;
            }

            public void OnUnorderedListButtonClick()
            {
                InsertUnorderedList();
            }

            /// <summary>
            /// The bullet, numbered and structured list format buttons all open the same
            /// ShowListFormatDialog. Each gallery button passes one enum value to SetBulletChar,
            /// SetNumberedListFormat or SetStructuredListFormat.
            /// </summary>
            public void OnFormatBulletsButtonClick()
            {
                ShowListFormatDialog();
            }

            public void OnBulletDiscButtonClick()
            {
                SetBulletChar(MainForm.EventManager.UnorderedListGalleryButton.Bullet);
            }

            public void OnBulletDashButtonClick()
            {
                SetBulletChar(MainForm.EventManager.UnorderedListGalleryButton.Dash);
            }

            public void OnBulletAsteriskButtonClick()
            {
                SetBulletChar(MainForm.EventManager.UnorderedListGalleryButton.Asterisk);
            }

            public void OnBulletDiamondButtonClick()
            {
                SetBulletChar(MainForm.EventManager.UnorderedListGalleryButton.Diamond);
            }

            public void OnBulletArrowButtonClick()
            {
                SetBulletChar(MainForm.EventManager.UnorderedListGalleryButton.Arrow);
            }

            public void OnOrderedListButtonClick()
            {
                InsertOrderedList();
            }

            public void OnFormatNumberedListsButtonClick()
            {
                ShowListFormatDialog();
            }

            public void OnList123ButtonClick()
            {
                SetNumberedListFormat(MainForm.EventManager.OrderedListGalleryButton._123);
            }

            public void OnListABCCapitalButtonClick()
            {
                SetNumberedListFormat(MainForm.EventManager.OrderedListGalleryButton.ABC);
            }

            public void OnListABCLowerButtonClick()
            {
                SetNumberedListFormat(MainForm.EventManager.OrderedListGalleryButton.abc);
            }

            public void OnListICaptitalButtonClick()
            {
                SetNumberedListFormat(MainForm.EventManager.OrderedListGalleryButton.I_II_III);
            }

            public void OnListILowerButtonClick()
            {
                SetNumberedListFormat(MainForm.EventManager.OrderedListGalleryButton.i_ii_iii);
            }

            public void OnStructuredListButtonClick()
            {
                InsertStructuredList();
            }

            public void OnStructuredList123ButtonClick()
            {
                SetStructuredListFormat(MainForm.EventManager.StructuredListGalleryButton._123);
            }

            public void OnStructuredListABCCapitalButtonClick()
            {
                SetStructuredListFormat(MainForm.EventManager.StructuredListGalleryButton.ABC);
            }

            public void OnStructuredListABCLowerButtonClick()
            {
                SetStructuredListFormat(MainForm.EventManager.StructuredListGalleryButton.abc);
            }

            public void OnStructuredListICapitalButtonClick()
            {
                SetStructuredListFormat(MainForm.EventManager.StructuredListGalleryButton.I_II_III);
            }

            public void OnStructuredListILowerButtonClick()
            {
                SetStructuredListFormat(MainForm.EventManager.StructuredListGalleryButton.i_ii_iii);
            }

            public void OnFormatStructuredListButtonClick()
            {
                ShowListFormatDialog();
            }

            public void OnLineSpace10ButtonClick()
            {
                // Line spacing is given in percent of single spacing: 100 is single, 150 is one
                // and a half, and 300 is triple.
                SetLineSpacing(100);
            }

            public void OnLineSpace115ButtonClick()
            {
                SetLineSpacing(115);
            }

            public void OnLineSpace15ButtonClick()
            {
                SetLineSpacing(150);
            }

            public void OnLineSpace20ButtonClick()
            {
                SetLineSpacing(200);
            }

            public void OnLineSpace25ButtonClick()
            {
                SetLineSpacing(250);
            }

            public void OnLineSpace30ButtonClick()
            {
                SetLineSpacing(300);
            }

            internal void SetLineSpacing(int spacing)
            {
                // Writes the value to InputFormat without a range check and always marks the
                // document modified.
                _mainForm._textControl.InputFormat.LineSpacing = spacing;
                _mainForm.SetDocumentModified(true);
            }

            public void OnTabsButtonClick()
            {
                if (_mainForm._textControl.TabDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    _mainForm.SetDocumentModified(true);
                }
            }

            public void OnBorderButtonClick(DevComponents.DotNetBar.ButtonItem buttonItem)
            {
                // Repeats the border kind that SetTextBorder last stored in _bordersButton.Tag.
                // The Tag must hold a BorderButton, or the cast throws.
                SetTextBorder((BorderButton)_mainForm._bordersButton.Tag, !_mainForm._leftBorderButton.Checked);
            }

            public void OnLeftBorderButtonClick(DevComponents.DotNetBar.ButtonItem buttonItem)
            {
                // Each single-border handler sets one frame line on the input format to the
                // negation of the button's Checked state. Unlike SetTextBorder, these handlers
                // leave the split button's Tag and image unchanged.
                _mainForm._textControl.InputFormat.LeftFrameLine = !buttonItem.Checked;
            }

            public void OnTopBorderButtonClick(DevComponents.DotNetBar.ButtonItem buttonItem)
            {
                _mainForm._textControl.InputFormat.TopFrameLine = !buttonItem.Checked;
            }

            public void OnRightBorderButtonClick(DevComponents.DotNetBar.ButtonItem buttonItem)
            {
                _mainForm._textControl.InputFormat.RightFrameLine = !buttonItem.Checked;
            }

            public void OnBottomBorderButtonClick(DevComponents.DotNetBar.ButtonItem buttonItem)
            {
                _mainForm._textControl.InputFormat.BottomFrameLine = !buttonItem.Checked;
            }

            public void OnNoBordersButtonClick()
            {
                // Clears every frame line regardless of any button state.
                _mainForm._textControl.InputFormat.AllFrameLines = false;
            }

            public void OnOutsideBordersButtonClick(DevComponents.DotNetBar.ButtonItem buttonItem)
            {
                _mainForm._textControl.InputFormat.BoxFrame = !buttonItem.Checked;
            }

            public void OnAllBordersButtonClick(DevComponents.DotNetBar.ButtonItem buttonItem)
            {
                _mainForm._textControl.InputFormat.AllFrameLines = !buttonItem.Checked;
            }

            public void OnInsideBordersButtonClick(DevComponents.DotNetBar.ButtonItem buttonItem)
            {
                // The inside-borders command sets both the inner horizontal and the inner vertical
                // lines to the same value.
                _mainForm._textControl.InputFormat.InnerHorizontalFrameLines = !buttonItem.Checked;
                _mainForm._textControl.InputFormat.InnerVerticalFrameLines = !buttonItem.Checked;
            }

            public void OnInsideHorizontalBorderButtonClick(DevComponents.DotNetBar.ButtonItem buttonItem)
            {
                _mainForm._textControl.InputFormat.InnerHorizontalFrameLines = !buttonItem.Checked;
            }

            public void OnInsideVerticalBorderButtonClick(DevComponents.DotNetBar.ButtonItem buttonItem)
            {
                _mainForm._textControl.InputFormat.InnerVerticalFrameLines = !buttonItem.Checked;
            }

            public void OnManageStylesButtonClick()
            {
                if (_mainForm._textControl.FormattingStylesDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    _mainForm.SetDocumentModified(true);
                }
            }

            public void evEditReport()
            {
                // Returns to the editor without saving, parsing or compiling, passing false to
                // SwitchDisplayMode as it stands.
                _mainForm.SwitchDisplayMode(eDisplayMode.Editor, false);

            }

            public void evViewReport()
            {
                // The viewer is shown only when clearTcMain(null) returns true. Unchanged data, as
                // reported by checkDataDirty, goes straight to the viewer.
                if (_mainForm.clearTcMain(null))
                {
                    if (_mainForm.checkDataDirty())
                    {
                        // Changed data must parse, compile and save, in that order. Any failure
                        // returns before the mode switch.
                        if (!_mainForm.Structure.ParseAll(false))
                        {
                            MessageBox.Show(_mainForm.Loc.Translate(565,"__You must fix all errors before you can continue"));
                            return;
                        }
                        _mainForm._contextTreeControl.BuildNavigation();
                        // A null result from CompileStructure counts as failure and shows the same
                        // translated message as a parse failure.
                        if (CodeCompiler.CompileStructure(_mainForm.Structure, _mainForm._errors) == null)
                        {
                            MessageBox.Show(_mainForm.Loc.Translate(565, "__You must fix all errors before you can continue"));
                            return;
                        }
                        // A failed save stops the switch with no message from this handler.
                        if (!_mainForm.Save(false))
                        {
                            return;
                        }
                    }
                    _mainForm.SwitchDisplayMode(eDisplayMode.Viewer, false);
                }
            }

            /// <summary>
            /// Applies the chosen border kind to the input format, then records it on the split
            /// button: Tag keeps the kind for OnBorderButtonClick, and Image shows its icon. When
            /// the selection is null, nothing happens at all, not even the Tag update.
            /// </summary>
            public void SetTextBorder(BorderButton borderButton, bool toggled)
            {
                if (_mainForm._textControl.Selection != null)
                {
                    // Starts from the no-border icon. If borderButton matches no case, no frame
                    // line changes, but the Tag, the image and the modified flag are still set.
                    var i = Presentation.Winforms.ReportGenerator.Properties.Resources.BorderNone;
                    switch (borderButton)
                    {
                        case MainForm.EventManager.BorderButton.Left:
                            _mainForm._textControl.InputFormat.LeftFrameLine = toggled;
                            i = Presentation.Winforms.ReportGenerator.Properties.Resources.BorderLeft;
                            break;
                        case MainForm.EventManager.BorderButton.Top:
                            _mainForm._textControl.InputFormat.TopFrameLine = toggled;
                            i = Presentation.Winforms.ReportGenerator.Properties.Resources.BorderTop;
                            break;
                        case MainForm.EventManager.BorderButton.Right:
                            _mainForm._textControl.InputFormat.RightFrameLine = toggled;
                            i = Presentation.Winforms.ReportGenerator.Properties.Resources.BorderRight;
                            break;
                        case MainForm.EventManager.BorderButton.Bottom:
                            _mainForm._textControl.InputFormat.BottomFrameLine = toggled;
                            i = Presentation.Winforms.ReportGenerator.Properties.Resources.BorderBottom;
                            break;
                        case MainForm.EventManager.BorderButton.Outside:
                            _mainForm._textControl.InputFormat.BoxFrame = toggled;
                            i = Presentation.Winforms.ReportGenerator.Properties.Resources.BorderBox;
                            break;
                        case MainForm.EventManager.BorderButton.All:
                            _mainForm._textControl.InputFormat.AllFrameLines = toggled;
                            i = Presentation.Winforms.ReportGenerator.Properties.Resources.BorderAll;
                            break;
                        case MainForm.EventManager.BorderButton.InsideHor:
                            _mainForm._textControl.InputFormat.InnerHorizontalFrameLines = toggled;
                            i = Presentation.Winforms.ReportGenerator.Properties.Resources.BorderInnerHorizontal;
                            break;
                        case MainForm.EventManager.BorderButton.InsideVert:
                            _mainForm._textControl.InputFormat.InnerVerticalFrameLines = toggled;
                            i = Presentation.Winforms.ReportGenerator.Properties.Resources.BorderInnerVertical;
                            break;
                        case MainForm.EventManager.BorderButton.Inside:
                            _mainForm._textControl.InputFormat.InnerHorizontalFrameLines = toggled;
                            _mainForm._textControl.InputFormat.InnerVerticalFrameLines = toggled;
                            i = Presentation.Winforms.ReportGenerator.Properties.Resources.BorderInner;
                            break;
                        // None ignores toggled and always clears all frame lines.
                        case MainForm.EventManager.BorderButton.None:
                            _mainForm._textControl.InputFormat.AllFrameLines = false;
                            i = Presentation.Winforms.ReportGenerator.Properties.Resources.BorderNone;
                            break;
                    }
                    _mainForm._bordersButton.Tag = borderButton;
                    _mainForm._bordersButton.Image = i;

                    _mainForm.SetDocumentModified(true);
                }
            }

            internal void ShowListFormatDialog()
            {
                // Shared by all three list format buttons; only OK marks the document modified.
                if (_mainForm._textControl.ListFormatDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    _mainForm.SetDocumentModified(true);
                }
            }

            internal void SetBulletChar(MainForm.EventManager.UnorderedListGalleryButton type)
            {
                // Sets the bullet character for new list input, mapping each gallery value to one
                // character literal that is assigned as is. A value with no case leaves the
                // character unchanged but still marks the document modified.
                switch (type)
                {
                    case MainForm.EventManager.UnorderedListGalleryButton.Arrow:
                        _mainForm._textControl.InputFormat.BulletCharacter = '®';
                        break;
                    case MainForm.EventManager.UnorderedListGalleryButton.Asterisk:
                        _mainForm._textControl.InputFormat.BulletCharacter = '*';
                        break;
                    case MainForm.EventManager.UnorderedListGalleryButton.Bullet:
                        _mainForm._textControl.InputFormat.BulletCharacter = '·';
                        break;
                    case MainForm.EventManager.UnorderedListGalleryButton.Dash:
                        _mainForm._textControl.InputFormat.BulletCharacter = '-';
                        break;
                    case MainForm.EventManager.UnorderedListGalleryButton.Diamond:
                        _mainForm._textControl.InputFormat.BulletCharacter = '¨';
                        break;
                }
                _mainForm.SetDocumentModified(true);
            }



        }

    }
}
