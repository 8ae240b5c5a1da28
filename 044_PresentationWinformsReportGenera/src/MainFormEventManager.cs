/*
 * Carries out the ribbon commands of the report editor on its TX Text Control document: list
 * formats, styles, page, column and section breaks, tables, images, hyperlinks, headers and
 * footers with page number fields, text frames, symbols, inline script fields and translation
 * labels. Most handlers act on `_mainForm._textControl`, or on the part the field manager reports
 * as selected, and call `SetDocumentModified(true)` once the change is made. Many wrap the library
 * calls in try/catch and show the exception message in a box instead of letting it escape. The
 * translation commands build a header row plus one row per label and per parameter through
 * `ExportTranslationsOf`, which `evTranslationExport` then writes to an XLSX file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Kernel.dotnet.ReportGenerator;
using TXTextControl;
using HorizontalAlignment = TXTextControl.HorizontalAlignment;

namespace Presentation.Winforms.ReportGenerator
{
	public partial class MainForm 
	{
		public partial class EventManager
		{
			#region "Button.format Event Methodes"
			/// <summary>
			/// Maps the gallery button to a library number format, for example `ABC` to
			/// `CapitalLetters`, and sets it on the input format. A value outside the five cases
			/// leaves the format as it was but still marks the document modified.
			/// </summary>
			internal void SetNumberedListFormat(OrderedListGalleryButton type)
			{
				switch (type)
				{
					case OrderedListGalleryButton._123:
						_mainForm._textControl.InputFormat.NumberedListFormat = NumberFormat.ArabicNumbers;
						break;

					case OrderedListGalleryButton.ABC:
						_mainForm._textControl.InputFormat.NumberedListFormat = NumberFormat.CapitalLetters;
						break;

					case OrderedListGalleryButton.abc:
						_mainForm._textControl.InputFormat.NumberedListFormat = NumberFormat.Letters;
						break;

					case OrderedListGalleryButton.I_II_III:
						_mainForm._textControl.InputFormat.NumberedListFormat = NumberFormat.CapitalRomanNumbers;
						break;

					case OrderedListGalleryButton.i_ii_iii:
						_mainForm._textControl.InputFormat.NumberedListFormat = NumberFormat.RomanNumbers;
						break;
				}
				_mainForm.SetDocumentModified(true);
			}
			/// <summary>
			/// Same mapping as `SetNumberedListFormat`, but it sets the format used by structured
			/// (multi-level) lists.
			/// </summary>
			internal void SetStructuredListFormat(StructuredListGalleryButton type)
			{
				switch (type)
				{
					case StructuredListGalleryButton._123:
						_mainForm._textControl.InputFormat.StructuredListFormat = NumberFormat.ArabicNumbers;
						break;

					case StructuredListGalleryButton.ABC:
						_mainForm._textControl.InputFormat.StructuredListFormat = NumberFormat.CapitalLetters;
						break;

					case StructuredListGalleryButton.abc:
						_mainForm._textControl.InputFormat.StructuredListFormat = NumberFormat.Letters;
						break;

					case StructuredListGalleryButton.I_II_III:
						_mainForm._textControl.InputFormat.StructuredListFormat = NumberFormat.CapitalRomanNumbers;
						break;

					case StructuredListGalleryButton.i_ii_iii:
						_mainForm._textControl.InputFormat.StructuredListFormat = NumberFormat.RomanNumbers;
						break;
				}
				_mainForm.SetDocumentModified(true);
			}
			/// <summary>
			/// Toggles bullets on the selection. Only an existing bulleted list is removed; a
			/// numbered or structured selection is converted to bulleted instead. Removing the list
			/// also resets the number format to `None`.
			/// </summary>
			internal void InsertUnorderedList()
			{
				ListType topListType = _mainForm._textControl.Selection.ListFormat.Type;

				// if there is already a list, cancel it, otherwise create list
				if (topListType == ListType.Bulleted)
				{
					_mainForm._textControl.Selection.ListFormat.Type = ListType.None;
					_mainForm._textControl.Selection.ListFormat.NumberFormat = NumberFormat.None;
				}
				else
				{
					_mainForm._textControl.Selection.ListFormat.Type = ListType.Bulleted;
				}
				_mainForm.SetDocumentModified(true);
			}
			/// <summary>
			/// Toggle with the same rules as `InsertUnorderedList`, keyed on numbered lists: a
			/// bulleted or structured selection becomes numbered.
			/// </summary>
			internal void InsertOrderedList()
			{
				ListType topListType = _mainForm._textControl.Selection.ListFormat.Type;

				// if there is already a list, cancel it, otherwise create list
				if (topListType == ListType.Numbered)
				{
					_mainForm._textControl.Selection.ListFormat.Type = ListType.None;
					_mainForm._textControl.Selection.ListFormat.NumberFormat = NumberFormat.None;
				}
				else
				{
					_mainForm._textControl.Selection.ListFormat.Type = ListType.Numbered;
				}
				_mainForm.SetDocumentModified(true);
			}
			/// <summary>
			/// Toggle with the same rules as `InsertUnorderedList`, keyed on structured lists.
			/// </summary>
			internal void InsertStructuredList()
			{
				ListType topListType = _mainForm._textControl.Selection.ListFormat.Type;

				// if there is already a list, cancel it, otherwise create list
				if (topListType == ListType.Structured)
				{
					_mainForm._textControl.Selection.ListFormat.Type = ListType.None;
					_mainForm._textControl.Selection.ListFormat.NumberFormat = NumberFormat.None;
				}
				else
				{
					_mainForm._textControl.Selection.ListFormat.Type = ListType.Structured;
				}
				_mainForm.SetDocumentModified(true);
			}
			#endregion

			#region "Button.Style Event Methodes"
			/// <summary>
			/// Sets the style name on the input format. The style gallery passes the clicked
			/// button's text here, so that text is what gets used as the style name.
			/// </summary>
			internal void ApplyStyle(string style)
			{
				_mainForm._textControl.InputFormat.StyleName = style;
				_mainForm.SetDocumentModified(true);
			}
			#endregion

			#region "Button.Page Layout Event Methodes"
			/// <summary>
			/// At the end of the text one form feed starts an empty last page. Elsewhere two form
			/// feeds are needed: the first ends the current page, and the second pushes the
			/// following text past an empty page. The scroll then sets the view 1440 twips (one
			/// inch) above the input position.
			/// </summary>
			public void OnBlankPageButtonClick()
			{
				// Test if the cursor is at the end of the document
				if (_mainForm._textControl.InputPosition.TextPosition == _mainForm._textControl.TextChars.Count)
					_mainForm._textControl.Selection.Text = "\f";
				else _mainForm._textControl.Selection.Text = "\f\f";

				// Scroll the input position into view.
				_mainForm._textControl.ScrollLocation = new Point(_mainForm._textControl.InputPosition.Location.X, _mainForm._textControl.InputPosition.Location.Y - 1440);

				_mainForm.SetDocumentModified(true);
			}

			/// <summary>
			/// `InsertBreak` does the scrolling and marks the document modified.
			/// </summary>
			public void OnPageBreakButtonClick()
			{
				InsertBreak(BreakType.Page);
			}

			/// <summary>
			/// The document is marked modified only when the library reports that a table was
			/// actually added.
			/// </summary>
			public void OnTableInsertTableButtonClick()
			{
				// insert table with predefined number of columns 
				// and rows at the position of the input position
				if (_mainForm._textControl.Tables.Add())
				{
					_mainForm.SetDocumentModified(true);
				}
			}

			public void OnImageButtonClick()
			{
				InsertImage();
			}
			#endregion

			#region "Button.Links Event Methodes"
			/// <summary>
			/// Only an OK result marks the document modified and refreshes the links ribbon bar, so
			/// that its buttons match the new selection state.
			/// </summary>
			public void OnHyperlinkButtonClick()
			{
				try
				{
					if (HyperlinkForm.ShowDialog(_mainForm._textControl, _mainForm) == DialogResult.OK)
					{
						_mainForm.SetDocumentModified(true);
						_mainForm.UpdateLinksRibbonBar();
					}
				}
				catch (Exception e)
				{
					MessageBox.Show(e.Message, _mainForm.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}

			/// <summary>
			/// The hyperlink to remove comes from the field manager's tracked selection, not from
			/// the text control.
			/// </summary>
			public void OnRemoveHyperlinkButtonClick()
			{
				try
				{
					// return, if no hyperlink is selected
					if (_mainForm._fieldManager.HyperlinkSelected == null) return;

					// removes the selected hyperlink
					if (_mainForm._textControl.HypertextLinks.Remove(_mainForm._fieldManager.HyperlinkSelected))
					{
						_mainForm.SetDocumentModified(true);
						_mainForm.UpdateLinksRibbonBar();
					}
				}
				catch (Exception e)
				{
					MessageBox.Show(e.Message, _mainForm.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			#endregion

			#region "Button.Insert Event"
			/// <summary>
			/// These four handlers pick header or footer and delegate; the first-page handling is
			/// in `EditHeaderFooter` and `RemoveHeaderFooter`.
			/// </summary>
			public void OnEditHeaderButtonClick()
			{
				EditHeaderFooter(HeaderFooterType.Header);
			}
			public void OnRemoveHeaderButtonClick()
			{
				RemoveHeaderFooter(HeaderFooterType.Header);
			}
			public void OnEditFooterButtonClick()
			{
				EditHeaderFooter(HeaderFooterType.Footer);
			}
			public void OnRemoveFooterButtonClick()
			{
				RemoveHeaderFooter(HeaderFooterType.Footer);
			}
			/// <summary>
			/// Adds a page number field counting from 1 into the selected header or footer. The
			/// field is locked against deletion and editing and is always highlighted.
			/// </summary>
			public void OnInsertPageNumberButtonClick()
			{
				try
				{
					// return, if no header/footer is selected
					if (_mainForm._fieldManager.HeaderFooterSelected == null) return;

					PageNumberField pageNumberField = new PageNumberField
					{
						StartNumber = 1,
						Deleteable = false,
						Editable = false,
						DoubledInputPosition = true,
						HighlightMode = HighlightMode.Always,
					};

					// add the page number field to the header/footer
					if (_mainForm._fieldManager.HeaderFooterSelected.PageNumberFields.Add(pageNumberField))
					{
						// Moves the input position past the new field so typing continues after
						// it. For example, position 10 plus a field length of 1 gives 11.
						_mainForm.TextControl.InputPosition = new InputPosition(_mainForm.TextControl.InputPosition.TextPosition + pageNumberField.Length,
							TextFieldPosition.InText);
						_mainForm.SetDocumentModified(true);
					}
				}
				catch (Exception e)
				{
					MessageBox.Show(e.Message, _mainForm.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}

			/// <summary>
			/// Same as `OnInsertPageNumberButtonClick`, but the field shows the total number of
			/// pages instead of the current page number.
			/// </summary>
			public void OnInsertNumberOfPagesButtonClick()
			{
				try
				{
					// return, if no header/footer is selected
					if (_mainForm._fieldManager.HeaderFooterSelected == null) return;

					PageNumberField pageNumberField = new PageNumberField
					{
						ShowNumberOfPages = true,
						Deleteable = false,
						Editable = false,
						DoubledInputPosition = true,
						HighlightMode = HighlightMode.Always,
					};

					// add the page number field to the header/footer
					if (_mainForm._fieldManager.HeaderFooterSelected.PageNumberFields.Add(pageNumberField))
					{
						_mainForm.TextControl.InputPosition = new InputPosition(_mainForm.TextControl.InputPosition.TextPosition + pageNumberField.Length,
							TextFieldPosition.InText);
						_mainForm.SetDocumentModified(true);
					}
				}
				catch (Exception e)
				{
					MessageBox.Show(e.Message, _mainForm.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}

			public void OnResetPageNumbersButtonClick()
			{
				// Takes the section at the current input position and flips its
				// restart-page-numbering flag. The button's checked state is then copied from the
				// flag so the two cannot drift apart.
				Section section = _mainForm.TextControl.Sections.GetItem();
				if (section != null)
				{
					section.Format.RestartPageNumbering = !section.Format.RestartPageNumbering;
					_mainForm._resetPageNumbersButton.Checked = section.Format.RestartPageNumbering;
				}
			}

			/// <summary>
			/// Clears the page number fields from every header and footer of the current section.
			/// The document is marked modified whenever a section exists, even if there were no
			/// fields to remove.
			/// </summary>
			public void OnRemovePageNumbersButtonClick()
			{
				try
				{
					var section = _mainForm._textControl.Sections.GetItem();
					if (section != null)
					{
						// get all header and footers of the section
						foreach (HeaderFooter headerFooter in section.HeadersAndFooters)
						{
							// remove all page number fields
							headerFooter.PageNumberFields.Clear(false);
						}

						_mainForm.SetDocumentModified(true);
					}
				}
				catch (Exception e)
				{
					MessageBox.Show(e.Message, _mainForm.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			#endregion

			#region "Button.Text Frame Event Methodes"
			/// <summary>
			/// Refuses to nest a frame in a frame or in a table, showing a message in either case.
			/// Otherwise it inserts a borderless 2268 × 2268 twip frame, which is 4 cm square at
			/// 567 twips per centimetre.
			/// </summary>
			public void OnTextFrameButtonClick()
			{
				try
				{
					// text frames cannot be added inside other text frames
					if (_mainForm._fieldManager.TextPartSelected is TextFrame)
					{
						MessageBox.Show("Inserting TextFrame in TextFrame is not handled for now");
						return;
					}
					else if (_mainForm._fieldManager.TableFieldSelected != null)
					{
						MessageBox.Show("Inserting TextFrame in Table is not handled for now");
						return;
					}

					// create and initialize the new text frame
					Size size = new Size(2268, 2268);
					TextFrame newTextFrame = new TextFrame(size);
					newTextFrame.Transparency = 255;
					newTextFrame.BorderWidth = 0;

					// insert the frame into the current position in the text
					if (_mainForm._textControl.TextFrames.Add(newTextFrame, -1))
					{
						_mainForm.SetDocumentModified(true);
					}
				}
				catch (Exception e)
				{
					MessageBox.Show(e.Message, _mainForm.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}

			/// <summary>
			/// Copies the button's `Checked` value to the marker-line setting, so the button must
			/// already hold its new checked state when this is called.
			/// </summary>
			public void OnShowTextFrameMarkerLinesButtonItemClick(ButtonItem buttonItem)
			{
				// self reference button is required
				if (buttonItem == null) return;

				_mainForm._textControl.TextFrameMarkerLines = buttonItem.Checked;
			}
			#endregion

			#region "Button.Insert.Symbol Event"
			/// <summary>
			/// Finds the position of the clicked button among the gallery's sub items and uses that
			/// index into `SymbolButtonText`. The order of that collection must therefore match the
			/// gallery order.
			/// </summary>
			public void OnSymbolGalleryButtonClickEvent(ButtonItem button)
			{
				string str = string.Empty;

				// self reference button is required
				if (button == null) return;

				str = SymbolButtonText[_mainForm._symbolGalleryContainer.SubItems.IndexOf(button.Name)];

				InsertSymbol(str);
			}
			#endregion

			#region "Button.Styles Event"
			public void OnStyleGalleryButtonClickEvent(ButtonItem button)
			{
				// self reference button is required
				if (button == null) return;

				// applies the style corresponding to the text of the clicked baritem button
				ApplyStyle(button.Text);

			}
			#endregion
			#region common page&section
			internal void InsertBreak(BreakType breakType)
			{
				// Pixel-to-twip factor used by the final scroll, truncated to an int. At 96 DPI
				// this is 1440 / 96 = 15; at 120 DPI it is 12.
				int twips = (int)(1440f / _mainForm._textControl.CreateGraphics().DpiX);


				switch (breakType)
				{
					// create a line break
					case BreakType.NextLine:
						// Vertical tab inserts a line break inside the current paragraph.
						_mainForm._textControl.Selection.Text = "\v";
						break;

					//create a column break
					case BreakType.Column:
						_mainForm._textControl.Selection.Text = "\x000E";
						break;

					// create a page break
					case BreakType.Page:
						// Its scroll uses the input position's X coordinate. The common scroll
						// after the switch then replaces it, keeping the current X and recomputing
						// Y.
						_mainForm._textControl.Selection.Text = "\f";
						// scroll the input position into view
						_mainForm._textControl.ScrollLocation = new Point(
							_mainForm._textControl.InputPosition.Location.X,
							_mainForm._textControl.InputPosition.Location.Y - 1440);
						break;

					// create a section break that begins at a new page
					case BreakType.SectionNextPage:

					// create a section break that begins at a new line
					case BreakType.SectionContinuous:
						// Both section cases share this block; the inner test picks the break
						// kind. If the add fails, the message is shown and the method returns
						// before scrolling or marking the document modified.
						try
						{
							if (breakType == BreakType.SectionNextPage)
							{
								_mainForm._textControl.Sections.Add(SectionBreakKind.BeginAtNewPage);
							}
							else if (breakType == BreakType.SectionContinuous)
							{
								_mainForm._textControl.Sections.Add(SectionBreakKind.BeginAtNewLine);
							}
						}
						catch (Exception e)
						{
							MessageBox.Show(e.Message, _mainForm.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
							return;
						}
						break;
				}
				// Scroll the input position into view.
				_mainForm._textControl.ScrollLocation = new Point(_mainForm._textControl.ScrollLocation.X,
					(int)(_mainForm._textControl.InputPosition.Location.Y - _mainForm._textControl.Selection.SectionFormat.PageMargins.Top * twips));

				_mainForm.SetDocumentModified(true);
			}
			#endregion


			#region "Button.Insert Methodes"
			/// <summary>
			/// Lets the user pick an image file and inserts it inline at the input position. Any
			/// load or insert error is shown with an error icon rather than the information icon
			/// used elsewhere.
			/// </summary>
			internal void InsertImage()
			{
				try
				{
					// create and show the open file dialog
					OpenFileDialog openFileDialog = new OpenFileDialog();
					openFileDialog.Filter = "Image File|*.jpeg;*.jpg;*.png;*.bmp|All files|*.*";
					if (openFileDialog.ShowDialog() == DialogResult.OK)
					{
						// initialize a new image
						System.Drawing.Image image = System.Drawing.Image.FromFile(openFileDialog.FileName);
						TXTextControl.Image textControlImage = new TXTextControl.Image(image);
						// The image is saved as a reference to its file (`Uri` mode) rather than
						// embedded in the document.
						textControlImage.SaveMode = ImageSaveMode.Uri;

						// add the image to the current input position
						if (_mainForm._textControl.Images.Add(textControlImage, HorizontalAlignment.Left, 
								-1, ImageInsertionMode.AsCharacter				// in ligne	
								)
							)
						{
							_mainForm.SetDocumentModified(true);
						}
					}
				}
				catch (Exception e)
				{
					MessageBox.Show(e.Message, _mainForm.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

			/// <summary>
			/// Writes the symbol into the selection of whichever text part is selected: main text,
			/// header, footer or frame. Nothing happens when no part is selected.
			/// </summary>
			internal void InsertSymbol(string symbol)
			{
				if (_mainForm._fieldManager.TextPartSelected != null)
				{
					_mainForm._fieldManager.TextPartSelected.Selection.Text = symbol;
					_mainForm.SetDocumentModified(true);
				}
			}

			#endregion
			#region "Header and Footers"
			/// <summary>
			/// Ensures the current section has a header or footer of the given type, creating an
			/// empty one if needed, then activates it. Any exception is swallowed, so a failure
			/// leaves the editor unchanged without a message.
			/// </summary>
			public void GoToHeaderFooter(HeaderFooterType headerFooterType)
			{
				try
				{
					// no HeaderFooter of this type
					// exist yet, create an empty one
					if (_mainForm._textControl.Sections.GetItem().HeadersAndFooters.GetItem(headerFooterType) == null)
					{
						_mainForm._textControl
							.Sections.GetItem().HeadersAndFooters.Add(headerFooterType);
					}

					// activate the HeaderFooter of the selected type
					_mainForm._textControl
						.Sections.GetItem().HeadersAndFooters.GetItem(headerFooterType).Activate();
					_mainForm.UpdateRibbonControl();
				}
				catch
				{
				}
			}

			/// <summary>
			/// On the section's first page, an existing first-page header or footer takes
			/// precedence and is the one activated. Otherwise the regular one is opened through
			/// `GoToHeaderFooter`. Types other than `Header` or `Footer` throw before anything is
			/// touched.
			/// </summary>
			internal void EditHeaderFooter(HeaderFooterType headerFooterType)
			{
				// set the required headerFooterApplyMode depending on the headerFooterType 
				HeaderFooterType headerFooterApplyMode;
				switch (headerFooterType)
				{
					case HeaderFooterType.Header:
						headerFooterApplyMode = HeaderFooterType.FirstPageHeader;
						break;
					case HeaderFooterType.Footer:
						headerFooterApplyMode = HeaderFooterType.FirstPageFooter;
						break;
					default:
						throw new Exception("Use only TXTextControl.HeaderFooterType.Header or TXTextControl.HeaderFooterType.Footer.");
				}

				// test if we are in the beginning of the section
				// and if there is an existing HeaderFooter of the selected type
				try
				{
					// This compares the section's `Start` with the page of the input position, so
					// the condition holds only while the cursor is on the section's first page.
					if (_mainForm._textControl.Sections.GetItem().Start == _mainForm._textControl.InputPosition.Page
						&& _mainForm._textControl.Sections.GetItem().HeadersAndFooters.GetItem(headerFooterApplyMode) != null)
					{
						// activate the HeaderFooter of the required type
						_mainForm._textControl
							.Sections.GetItem().HeadersAndFooters.GetItem(headerFooterApplyMode).Activate();
						_mainForm.UpdateRibbonControl();
						return;
					}
				}
				catch (Exception e)
				{
					MessageBox.Show(e.Message, _mainForm.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}

				// we are not in the beginning of the section or
				// there is no HeaderFooter of the required type
				// -> call the GoToHeaderFooter
				GoToHeaderFooter(headerFooterType);
			}

			/// <summary>
			/// Mirrors `EditHeaderFooter`. On the section's first page an existing first-page
			/// variant is removed, and the regular one is left in place. Elsewhere the regular
			/// header or footer is removed. Errors inside the try are swallowed.
			/// </summary>
			internal void RemoveHeaderFooter(HeaderFooterType headerFooterType)
			{
				// set the required headerFooterApplyMode depending on the headerFooterType 
				HeaderFooterType headerFooterApplyMode;
				switch (headerFooterType)
				{
					case HeaderFooterType.Header:
						headerFooterApplyMode = HeaderFooterType.FirstPageHeader;
						break;
					case HeaderFooterType.Footer:
						headerFooterApplyMode = HeaderFooterType.FirstPageFooter;
						break;
					default:
						throw new Exception("Use only TXTextControl.HeaderFooterType.Header or TXTextControl.HeaderFooterType.Footer.");
				}

				// test if we are in the beginning of the section
				// and if there is an existing HeaderFooter of the selected type
				try
				{
					// Removing the first-page variant here sets the modified flag, as the normal
					// removal below does.
					if (_mainForm._textControl.Sections.GetItem().Start == _mainForm._textControl.InputPosition.Page
						 && _mainForm._textControl.Sections.GetItem().HeadersAndFooters.GetItem(headerFooterApplyMode) != null)
					{
						// remove the HeaderFooter
						_mainForm._textControl
							.Sections.GetItem().HeadersAndFooters.Remove(headerFooterApplyMode);
						_mainForm.UpdateRibbonControl();
						_mainForm.SetDocumentModified(true);
						return;
					}

					// remove the HeaderFooter 
					if (_mainForm._textControl
						.Sections.GetItem().HeadersAndFooters.Remove(headerFooterType))
					{
						_mainForm.UpdateRibbonControl();
						_mainForm.SetDocumentModified(true);
					}
				}
				catch
				{
				}
			}


			#endregion

			#region "Inline script"

			/// <summary>
			/// Does nothing while the code editor is current. Events are disabled during field
			/// creation so the text control's handlers do not react to the half-built field, and
			/// focus is then returned to the control.
			/// </summary>
			public void evInsertInlineScript()
			{

				if (!_mainForm.IsCurrentCodeEditor())
				{
					_mainForm.TextControl.DisableEvents = true;
					var field = _mainForm.Structure.CreateInlineScriptField(_mainForm._fieldManager.TextPartSelected);
					_mainForm.TextControl.DisableEvents = false;
					_mainForm.TextControl.Select();

					if (field != null)
					{
						// Moves the caret past the new field's text. For example, position 20 with
						// field text of length 3 gives 23.
						_mainForm.TextControl.InputPosition = new TXTextControl.InputPosition(_mainForm.TextControl.InputPosition.TextPosition + field.Text.Length,
																							TextFieldPosition.InText);
					}
				}
			}

			/// <summary>
			/// Delegates to the main form to delete the text field the field manager reports as
			/// selected; with none selected, nothing happens.
			/// </summary>
			public void evRemoveInlineScript()
			{
				if (_mainForm._fieldManager.TextFieldSelected != null)
				{
					_mainForm.DeleteTextField(_mainForm._fieldManager.TextFieldSelected);
				}
			}

			#endregion
			#region "TranslationLabel"

			/// <summary>
			/// Turns text into a translation label. With an empty selection, or with Shift held, a
			/// dialog asks for the content, prefilled with any selected text, and cancelling
			/// aborts. Otherwise the selected text is used directly as the content.
			/// </summary>
			public void evAddTranslationLabel()
			{

				if (!_mainForm.IsCurrentCodeEditor())
				{
					Kernel.dotnet.ReportGenerator.TranslationField duplicatedIdentifiedTranslation = null;
					string cnt = string.Empty;

					if (_mainForm.TextControl.Selection.Length == 0 || ModifierKeys.HasFlag(Keys.Shift))
					{
						var frm = new TranslationLabelCreate();
						frm.CurrentText = (_mainForm.TextControl.Selection.Length == 0 ? string.Empty : _mainForm.TextControl.Selection.Text);
						frm.Structure = _mainForm.Structure;
						frm.Owner = _mainForm;
						if (frm.ShowDialog() != DialogResult.OK)
						{
							return;
						}
						// Read only after OK: the existing translation the dialog matched, if any.
						// Its languages are copied onto the new field below.
						duplicatedIdentifiedTranslation = frm.IsDuplicated();
						cnt = frm.GetContent();
					}
					else
					{
						cnt = _mainForm.TextControl.Selection.Text;
					}

					// Deletes the selected text before the field is created. Its content is
					// already held in `cnt`.
					_mainForm.TextControl.Selection.Text = string.Empty;
					_mainForm.TextControl.DisableEvents = true;

					var field = _mainForm.Structure.CreateTranslationField(_mainForm._fieldManager.TextPartSelected, cnt);

					// Copies every language of the matched existing translation onto the new
					// field, when one was created.
					if (duplicatedIdentifiedTranslation != null && field != null)
					{
						foreach (var trans in duplicatedIdentifiedTranslation.Translations)
						{
							field.SetLanguage(trans.Key, trans.Value);
						}
					}

					_mainForm.TextControl.DisableEvents = false;

					if (field != null)
					{
						_mainForm.TextControl.Select();
						// Places the caret after the field's text, as in `evInsertInlineScript`.
						_mainForm.TextControl.InputPosition = new TXTextControl.InputPosition(_mainForm.TextControl.InputPosition.TextPosition + field.Field.Text.Length,
																							TextFieldPosition.InText);
					}
				}
			}

			/// <summary>
			/// Both lines read the flag before it changes, so the button shows the new state and
			/// the highlight is switched to that same state.
			/// </summary>
			public void evTranslationHighlight()
			{
				_mainForm.btnTranslationHighlight.Checked = !_mainForm.Structure.IsTranslationFieldsHighlighted;
				_mainForm.Structure.HighlightTranslationFields(!_mainForm.Structure.IsTranslationFieldsHighlighted);
			}

			/// <summary>
			/// Returns a table whose first row is the header ("id" then language names), followed
			/// by one row per label and then one row per parameter. The counters report how many
			/// label and parameter rows were kept. With `onlyNew` true, a row is kept only if some
			/// filtered language is empty or starts with "__".
			/// </summary>
			public static List<List<string>> ExportTranslationsOf(TextStructure structure, out int nbLabels, out int nbParameters, bool onlyNew, List<Kernel.dotnet.eLanguageCode> filterLanguage, string sep=";")
			{
				List<List<string>> res = new List<List<string>>();
				List<string> labels;
				// Starts with every enum value in the filter, in enum order. Languages the
				// structure provides are removed below, so what remains are filtered languages
				// with no data; these become trailing columns that stay empty in every row.
				var languagesUnavailable = Enum.GetValues(typeof(Kernel.dotnet.eLanguageCode)).Cast<Kernel.dotnet.eLanguageCode>().Where(l => filterLanguage.Contains(l)).ToList();

				nbLabels = 0;
				nbParameters = 0;

				labels = new List<string>();
				labels.Add("id");
				foreach (var l in structure.AvailableTranslations)
				{
					if (filterLanguage.Contains(l))
					{
						// `NotSet` is moved to index 1 so it is always the first column after
						// "id". For example, with the filter {NotSet, X, Y} and available [X,
						// NotSet], the header becomes id, NotSet, X, Y.
						if (l == Kernel.dotnet.eLanguageCode.NotSet)
							labels.Insert(1, l.ToString());
						else
							labels.Add(l.ToString());
						languagesUnavailable.Remove(l);
					}
				}
				foreach (var l in languagesUnavailable)
				{
					labels.Add(l.ToString());
				}
				res.Add(labels);
				foreach (var f in structure.TranslationsData)
				{
					// The stored value is wrapped in a `TranslationField` to read its per-language
					// texts. Its key becomes the id column.
					var tfld = new TranslationField(f.Value);
					var cntTrans = new List<string>();
					bool hasTranslation = false;
					cntTrans.Add(f.Key.ToString());
					foreach (var l in structure.AvailableTranslations)
					{
						if (filterLanguage.Contains(l))
						{
							var tr = tfld.Translations.ContainsKey(l) ? tfld.Translations[l] : string.Empty;
							// Line breaks in labels are written as the two characters \n so that
							// each label stays on one cell line. Parameters below are not escaped.
							tr = tr.Replace("\n", "\\n");
							if (l == Kernel.dotnet.eLanguageCode.NotSet)
								cntTrans.Insert(1, tr);
							else
								cntTrans.Add(tr);
							if (!hasTranslation)
							{
								// Once true, the row is kept. For example, with `onlyNew` true, a
								// French text "Bonjour" and an empty German text, the row is kept
								// because of the empty German entry.
								hasTranslation = !onlyNew || string.IsNullOrEmpty(tr)|| tr.StartsWith("__");
							}
						}
					}
					foreach (var l in languagesUnavailable)
					{
						cntTrans.Add(string.Empty);
					}
					if (hasTranslation)
					{
						nbLabels++;
						res.Add(cntTrans);
					}
				}
				// Parameter rows use the same column order and keep-rule as label rows, and are
				// counted in `nbParameters`.
				foreach (var p in structure.ParametersDefinitions)
				{
					var cntTrans = new List<string>();
					bool hasTranslation = false;

					cntTrans.Add(p.Key);
					foreach (var l in structure.AvailableTranslations)
					{
						if (filterLanguage.Contains(l))
						{
							var tr = p.Value.Translations.ContainsKey(l) ? p.Value.Translations[l] : string.Empty;
							if (l == Kernel.dotnet.eLanguageCode.NotSet)
								cntTrans.Insert(1, tr);
							else
								cntTrans.Add(tr);
							if (!hasTranslation)
							{
								hasTranslation = !onlyNew || string.IsNullOrEmpty(tr) || tr.StartsWith("__");
							}
						}
					}
					foreach (var l in languagesUnavailable)
					{
						cntTrans.Add(string.Empty);
					}
					if (hasTranslation)
					{
						nbParameters++;
						res.Add(cntTrans);
					}
				}
				return res;
			}

			/// <summary>
			/// Holding Shift when the command runs limits the export to new or untranslated
			/// entries. For a permanent data source, the suggested file name is the source id with
			/// "/" replaced by "_".
			/// </summary>
			public void evTranslationExport()
			{
				var sfd = new SaveFileDialog();
				var onlyNew = ModifierKeys.HasFlag(Keys.Shift);

				sfd.Filter = "XLSX File|*.xlsx";
				if (_mainForm.SourceMode == eSource.PermanentDataID)
				{
					sfd.FileName = _mainForm.SourceID.AsText().Replace("/", "_");
				}

				if (sfd.ShowDialog() == DialogResult.OK)
				{
					// A second dialog chooses which languages to export. Its `Translations` list
					// becomes the filter for `ExportTranslationsOf`.
					var frmSel = new Presentation.Winforms.ReportGenerator.TranslationsForm(_mainForm);

					if (frmSel.ShowDialog() ==DialogResult.OK)
					{
						// separator onlyfor csv format
						string sep = sfd.FilterIndex == 1 ? ";" : ",";
						List<List<string>> t;
						int nbLabels;
						int nbParams;
						var err = new Kernel.dotnet.M_Error();

						foreach (var label in _mainForm.Structure.TranslationFields)
						{
							// Runs `UpdateCurrent` on every translation field before the
							// structure's data is read for export.
							label.UpdateCurrent();
						}

						t = ExportTranslationsOf(_mainForm.Structure, out nbLabels, out nbParams, onlyNew, frmSel.Translations.ToList(), sep);

						err.AppendExtraInfo(Path.GetFileName(sfd.FileName) + ": " + nbLabels + " labels and " + nbParams + " parameters have been exported");
						// The file is written only when at least one label or parameter row was
						// kept; otherwise no file is created.
						if(nbLabels>0 || nbParams>0)
						{
							MainForm.generateXLSXTranslation(sfd.FileName, t);
						}
					}
				}
			}
			#endregion
		}
	}
}
