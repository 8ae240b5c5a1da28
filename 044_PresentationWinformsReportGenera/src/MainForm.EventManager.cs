/*
 * Handles ribbon commands of a report editor and imports label and parameter translations from an
 * XLSX sheet. ImportTranslationsOf reads the sheet's rows and decides which language columns to
 * apply. Numeric keys update serialized TranslationField bytes through UpdateTranslationData, and
 * other keys edit ParametersDefinitions entries in place. evTranslationImport wraps it with file
 * and language dialogs, then reloads every TranslationField from the updated bytes and refreshes
 * the parameter tree. The other handlers act on whatever frame, image, section or table is current
 * in the text control or field manager, and most set the document-modified flag only when that
 * operation reports success.
 */
using DevComponents.DotNetBar;
using Kernel.dotnet;
using Kernel.dotnet.ReportGenerator;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TXTextControl;
using HorizontalAlignment = TXTextControl.HorizontalAlignment;

namespace Presentation.Winforms.ReportGenerator
{
    public partial class MainForm : Office2007RibbonForm
    {
        

        public partial class EventManager
        {
            /// <summary>
            /// Imports one sheet into structure using only its arguments. The first row is a header
            /// whose cells after the first name eLanguageCode values, and each later row holds a
            /// key in cell 0 followed by one text per language column. Only languages that are in
            /// filterLanguage and have at least one non-blank cell in the data rows are added to
            /// the structure and returned in languages. nbLabels and nbParameters count the rows
            /// whose key matched a label or a parameter. Problems go to error when it is given;
            /// with a null error they are dropped.
            /// </summary>
            public static void ImportTranslationsOf(string file, Kernel.dotnet.ReportGenerator.TextStructure structure, List<eLanguageCode> filterLanguage, out int nbLabels, out int nbParameters, out List<eLanguageCode> languages, M_Error error = null)
            {
                // The outputs are set before the try, so callers get zero counts and an empty list
                // even when reading fails at once.
                nbLabels = 0;
                nbParameters = 0;
                languages = new List<Kernel.dotnet.eLanguageCode>();

                try
                {
                    // contents is a list of rows, each a list of cell strings. An exception here
                    // or anywhere below ends the import through the catch, and changes already
                    // written to structure stay in place.
                    List<List<string>> contents = readXLSXTranslation(file);

                    // Process parameters
                    int iLine = 0;

                    // languagesColumns[j] holds the language of sheet column j+1, or Unknown when
                    // that column is filtered out. foundLanguages collects the selected columns
                    // that actually carry text.
                    List<eLanguageCode> languagesColumns = new List<eLanguageCode>();
                    List<eLanguageCode> foundLanguages = new List<eLanguageCode>();
                    // Row 0 is the header. iLine becomes 1, so both passes below start at the
                    // first data row.
                    List<string> l = contents[iLine++];
                    for (int i = 1; i < l.Count; i++)
                    {
                        // Enum.Parse throws on a header cell that is not an eLanguageCode name,
                        // which aborts the whole import through the catch. Example: a header of
                        // Key, EN, FR, DE with filter {EN, FR} gives languagesColumns [EN, FR,
                        // Unknown].
                        var language = ((eLanguageCode)Enum.Parse(typeof(eLanguageCode), l[i]));
                        if (filterLanguage.Contains(language))
                        {
                            languagesColumns.Add(language);
                        }
                        else
                        {
                            languagesColumns.Add(eLanguageCode.Unknown);
                        }
                    }

                    // The first pass only discovers which selected languages have any non-blank
                    // cell, and nothing is written yet. In the example above, if every FR cell is
                    // blank, foundLanguages ends as [EN] and FR is left untouched on every label
                    // and parameter.
                    for (int i = iLine; i < contents.Count; i++)
                    {
                        List<string> ls = contents[i];
                        // Empty rows are skipped here and in the second pass.
                        if (ls.Count == 0)
                            continue;

                        for (int j = 0; j < languagesColumns.Count; j++)
                        {
                            if (languagesColumns[j] != eLanguageCode.Unknown)
                            {
                                // Entry j of languagesColumns is cell j+1 of the row, because cell
                                // 0 holds the key.
                                if (!foundLanguages.Contains(languagesColumns[j]) && !string.IsNullOrEmpty(ls[j + 1].Trim()))
                                {
                                    foundLanguages.Add(languagesColumns[j]);
                                }
                            }
                        }
                    }


                    // Add translations to structure
                    foreach (var language in foundLanguages)
                    {
                        // Each found language is registered on the structure before any field is
                        // updated.
                        languages.Add(language);
                        structure.AddLanguage(language);
                    }


                    // The second pass applies each row. A key that parses as an int is a label ID,
                    // and any other key is a parameter name.
                    for (int i = iLine; i < contents.Count; i++)
                    {
                        List<string> ls = contents[i];
                        if (ls.Count == 0)
                            continue;

                        int uniqueID = 0;
                        // A key that parses as an int is always treated as a label ID and is never
                        // looked up in ParametersDefinitions.
                        if (int.TryParse(ls[0].Trim(), out uniqueID))
                        {
                            byte[] data;
                            // Labels are stored as serialized bytes keyed by unique ID. The field
                            // is rebuilt from them, edited, and written back with
                            // UpdateTranslationData.
                            if (structure.TranslationsData.TryGetValue(uniqueID, out data))
                            {
                                // Read data from structure
                                TranslationField translationField = new TranslationField(data);

                                // Update field
                                for (int iColLanguage = 0; iColLanguage < languagesColumns.Count; iColLanguage++)
                                {
                                    // Only columns that are both selected and found are applied,
                                    // so a filtered-out or all-blank language column never changes
                                    // a field.
                                    if (languagesColumns[iColLanguage] != eLanguageCode.Unknown && foundLanguages.Contains(languagesColumns[iColLanguage]))
                                    {
                                        string translation = ls[iColLanguage + 1].Trim();
                                        // A blank cell only calls AddLanguage and sets no text. A
                                        // non-blank cell adds the language when the field lacks it
                                        // and then sets the text. The two characters backslash and
                                        // n become a real newline, so Line1\nLine2 in the sheet
                                        // yields two lines.
                                        if (string.IsNullOrEmpty(translation))
                                        {
                                            translationField.AddLanguage(languagesColumns[iColLanguage]);
                                        }
                                        else if (!translationField.Translations.ContainsKey(languagesColumns[iColLanguage]))
                                        {
                                            translationField.AddLanguage(languagesColumns[iColLanguage]);
                                            translationField.SetLanguage(languagesColumns[iColLanguage], translation.Replace("\\n", "\n"));
                                        }
                                        else
                                        {
                                            translationField.SetLanguage(languagesColumns[iColLanguage], translation.Replace("\\n", "\n"));
                                        }
                                    }
                                }

                                // Save field
                                structure.UpdateTranslationData(uniqueID, translationField.Write());

                                // This counts every matched row, even one whose cells were all
                                // blank.
                                nbLabels++;
                            }
                            else
                            {
                                // An unknown label ID only adds a warning with the file name; the
                                // row is skipped and the import continues.
                                if (error != null) error.AppendExtraWarning(Path.GetFileName(file) + ": Label n°" + uniqueID + " could not be found in the report");
                            }
                        }
                        else
                        {
                            // Read key from string
                            string paramKey = ls[0].Trim();

                            // Read data from structure
                            Parameter paramDef;
                            // The Parameter object held by ParametersDefinitions is edited in
                            // place, with no write-back call.
                            if (structure.ParametersDefinitions.TryGetValue(paramKey, out paramDef))
                            {
                                // Update field
                                for (int iColLanguage = 0; iColLanguage < languagesColumns.Count; iColLanguage++)
                                {
                                    if (languagesColumns[iColLanguage] != eLanguageCode.Unknown && foundLanguages.Contains(languagesColumns[iColLanguage]))
                                    {
                                        // This makes sure the parameter has an entry for this
                                        // language before it is assigned below.
                                        if (!paramDef.Translations.ContainsKey(languagesColumns[iColLanguage]))
                                            paramDef.Translations.Add(languagesColumns[iColLanguage], string.Empty);

                                        string translation = ls[iColLanguage + 1].Trim();
                                        // For parameters, a blank cell falls back to the
                                        // parameter's Name, unlike labels, where a blank cell only
                                        // calls AddLanguage. Backslash-n sequences are kept as
                                        // typed here.
                                        if (string.IsNullOrEmpty(translation))
                                        {
                                            paramDef.Translations[languagesColumns[iColLanguage]] = paramDef.Name;
                                        }
                                        else
                                        {
                                            paramDef.Translations[languagesColumns[iColLanguage]] = translation;
                                        }
                                    }
                                }

                                // This counts every matched parameter row.
                                nbParameters++;
                            }
                            else
                            {
                                // An unknown parameter key only adds a warning, and the import
                                // continues with the next row.
                                if (error != null) error.AppendExtraWarning(Path.GetFileName(file) + ": Parameter '" + paramKey + "' could not be found in the report");
                            }
                        }
                    }
                }
                catch (Exception err)
                {
                    // The exception is swallowed, so without an error object the caller sees only
                    // the counts reached before the failure. The message is recorded with the full
                    // file path, and so is the inner exception's message when there is one.
                    if (error != null)
                    {
                        error.AppendError(file + ": Exception raised: " + err.Message);
                        if (err.InnerException != null)
                        {
                            error.AppendError(file + ": InnerException raised: " + err.InnerException.Message);
                        }
                    }
                }
            }


            /// <summary>
            /// This is the interactive import. The user picks an XLSX file, then picks languages in
            /// TranslationsForm, and ImportTranslationsOf runs on the current structure. The
            /// editor's view is then refreshed and a summary goes through setErrors. Cancelling
            /// either dialog leaves the structure untouched.
            /// </summary>
            public void evTranslationImport()
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = "XLSX File|*.xlsx";
                if (_mainForm.SourceMode == eSource.PermanentDataID)
                {
                    // In PermanentDataID mode the file name is prefilled from the source ID text,
                    // with slashes replaced by underscores, since a slash cannot appear in a
                    // Windows file name.
                    openFileDialog.FileName = _mainForm.SourceID.AsText().Replace("/", "_");
                }
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    TranslationsForm translationsForm = new TranslationsForm(_mainForm);
                    // The language choice comes after the file is picked, and cancelling it
                    // returns without reading the file.
                    if (translationsForm.ShowDialog() != DialogResult.OK)
                        return;

                    // One M_Error collects the import's warnings and errors plus the final summary
                    // line.
                    M_Error error = new M_Error();

                    int nb;
                    int nbParameters;
                    List<eLanguageCode> languages;
                    // The languages chosen in TranslationsForm become the filter for the import.
                    ImportTranslationsOf(openFileDialog.FileName, _mainForm.Structure, translationsForm.Translations.ToList(), out nb, out nbParameters, out languages, error);

                    // The import changed only the serialized TranslationsData, so each
                    // TranslationField object is reloaded from its bytes by ID. It then re-applies
                    // the text of the structure's current language, so the shown content matches
                    // the imported values.
                    if (nb > 0)
                    {
                        foreach (TranslationField translationField in _mainForm.Structure.TranslationFields)
                        {
                            translationField.ReadFrom(_mainForm.Structure.TranslationsData[translationField.ID]);

                            // Update current language only
                            translationField.SetLanguage(_mainForm.Structure.CurrentLanguage, translationField.Translations[_mainForm.Structure.CurrentLanguage]);
                        }
                    }

                    // Parameter edits are already in place on the definitions, so only the context
                    // tree needs refreshing.
                    if (nbParameters>0)
                    {
                        _mainForm._contextTreeControl.RefreshParameters();
                    }

                    // The summary is appended even when the import recorded errors, and everything
                    // collected is passed to setErrors in one call.
                    error.AppendExtraInfo(Path.GetFileName(openFileDialog.FileName) + ": " + nb + " labels and " + nbParameters + " parameters have been translated");
                    _mainForm.setErrors(error);
                }
            }


            ////
            //// Events on ribbon
            ////
            #region Events on ribbon

            #region Object And Sontent Handling Events

            public void OnObjectSendToBackButtonClick()
            {
                // The ribbon handlers below only forward a fixed ZOrder, HorizontalAlignment or
                // FrameInsertionMode to the helpers further down. Those helpers act on
                // FrameBaseSelected and do nothing when no frame is selected.
                SetSelectedObjectZOrder(ZOrder.SendToBack);
            }
            public void OnObjectBringToFrontButtonClick()
            {
                SetSelectedObjectZOrder(ZOrder.BringToFront);
            }
            public void OnObjectLeftPositionButtonItemClick()
            {
                SetSelectedObjectHorizontalAlignment(HorizontalAlignment.Left);
            }
            public void OnObjectCenterPositionButtonItemClick()
            {
                SetSelectedObjectHorizontalAlignment(HorizontalAlignment.Center);
            }
            public void OnObjectRightPositionButtonItemClick()
            {
                SetSelectedObjectHorizontalAlignment(HorizontalAlignment.Right);
            }
            public void OnSendBackwardButtonItemClick()
            {
                SetSelectedObjectZOrder(ZOrder.SendBackward);
            }
            public void OnSendBehindTextButtonItemClick()
            {
                // Send-behind-text and wrap-behind-text both map to BelowTheText.
                // Bring-in-front-of-text and wrap-in-front both map to AboveTheText.
                SetObjectInsertionMode(FrameInsertionMode.BelowTheText);
            }
            public void OnBringForwardButtonItemClick()
            {
                SetSelectedObjectZOrder(ZOrder.BringForward);
            }
            public void OnBringInFrontOfTextButtonItemClick()
            {
                SetObjectInsertionMode(FrameInsertionMode.AboveTheText);
            }
            public void OnObjectWrapInLineWithTextButtonItemClick()
            {
                SetObjectInsertionMode(FrameInsertionMode.AsCharacter);
            }
            public void OnObjectWrapTopAndBottomButtonItemClick()
            {
                SetObjectInsertionMode(FrameInsertionMode.DisplaceCompleteLines);
            }
            public void OnObjectWrapSquareButtonItemClick()
            {
                SetObjectInsertionMode(FrameInsertionMode.DisplaceText);
            }
            public void OnObjectWrapBehindTextButtonItemClick()
            {
                SetObjectInsertionMode(FrameInsertionMode.BelowTheText);
            }
            public void OnObjectWrapInFrontOfTextButtonItemClick()
            {
                SetObjectInsertionMode(FrameInsertionMode.AboveTheText);
            }
            /// <summary>
            /// Sets the alignment of the selected frame and marks the document modified. It returns
            /// silently when nothing is selected.
            /// </summary>
            internal void SetSelectedObjectHorizontalAlignment(HorizontalAlignment align)
            {
                if (_mainForm._fieldManager.FrameBaseSelected == null)
                    return;

                _mainForm._fieldManager.FrameBaseSelected.Alignment = align;
                _mainForm.SetDocumentModified(true);
            }
            internal void SetObjectInsertionMode(FrameInsertionMode insertionMode)
            {
                if (_mainForm._fieldManager.FrameBaseSelected == null)
                    return;

                // AsCharacter replaces the whole mode, so any anchoring flag the frame had is
                // dropped.
                if (insertionMode == FrameInsertionMode.AsCharacter)
                {
                    _mainForm._fieldManager.FrameBaseSelected.InsertionMode = insertionMode;
                    _mainForm.SetDocumentModified(true);
                }
                else
                {
                    // Other modes keep the frame's current FixedOnPage or MoveWithText flag and
                    // swap only the wrapping part, defaulting to MoveWithText when neither is set.
                    // Example: FixedOnPage | AboveTheText with DisplaceText chosen becomes
                    // FixedOnPage | DisplaceText, and a frame with neither flag set becomes
                    // MoveWithText | DisplaceText.
                    FrameInsertionMode anchoringBits = _mainForm._fieldManager.FrameBaseSelected.InsertionMode & (FrameInsertionMode.FixedOnPage | FrameInsertionMode.MoveWithText);
                    if (anchoringBits == 0)
                        anchoringBits = FrameInsertionMode.MoveWithText;

                    _mainForm._fieldManager.FrameBaseSelected.InsertionMode = anchoringBits | insertionMode;
                    _mainForm.SetDocumentModified(true);
                }
            }
            /// <summary>
            /// Changes the z-order of the selected frame. The modified flag is set whenever a frame
            /// is selected, without checking whether the order actually changed.
            /// </summary>
            internal void SetSelectedObjectZOrder(ZOrder zOrder)
            {
                if (_mainForm._fieldManager.FrameBaseSelected == null)
                    return;

                _mainForm._fieldManager.FrameBaseSelected.ChangeZOrder(zOrder);
                _mainForm.SetDocumentModified(true);
            }

            /// <summary>
            /// Only the first match is handled, checked in the order text frame, image, barcode.
            /// GetItem reports which kind of object is current, and the document is marked modified
            /// only when its dialog returns OK.
            /// </summary>
            public void OnPropertyFrameDialogButtonItemClick()
            {
                // Call a common dialog – the settings are applied to the corresponding object

                //  TextFrame
                if (_mainForm._textControl.TextFrames.GetItem() != null)
                { if (_mainForm._textControl.TextFrameAttributesDialog() == DialogResult.OK) _mainForm.SetDocumentModified(true); }

                //  Image
                else if (_mainForm._textControl.Images.GetItem() != null)
                { if (_mainForm._textControl.ImageAttributesDialog() == DialogResult.OK) _mainForm.SetDocumentModified(true); }

                //  Barcode
                else if (_mainForm._textControl.Barcodes.GetItem() != null)
                { if (_mainForm._textControl.BarcodeLayoutDialog() == DialogResult.OK) _mainForm.SetDocumentModified(true); }

            }
            /// <summary>
            /// Replaces the selected image by adding a new Image and removing the old one only
            /// after Add returns true, so a failed add leaves the original in place. With a
            /// non-zero location the new image gets the old location, text position and insertion
            /// mode. At location 0,0 it is added at the old text position only.
            /// </summary>
            public void OnChangeImageClick()
            {
                Image image = _mainForm._textControl.Images.GetItem();
                Image newImage = new Image();
                if (image.Location.X != 0 || image.Location.Y != 0)
                {
                    if (_mainForm._textControl.Images.Add(newImage, image.Location, image.TextPosition, image.InsertionMode))
                    {
                        _mainForm._textControl.Images.Remove(image);
                        _mainForm.SetDocumentModified(true);
                    }
                }
                else
                {
                    if (_mainForm._textControl.Images.Add(newImage, image.TextPosition))
                    {
                        _mainForm._textControl.Images.Remove(image);
                        _mainForm.SetDocumentModified(true);
                    }
                }
            }
            #endregion
            #region Section Events
            public void OnHeaderFooterPropertyButton()
            {
                ShowPageFormatDialog(1);
            }
            #endregion
            #region Page events

            public void OnNormalMarginButton()
            {
                // The margin presets assign stored margin values directly to the text control.
                _mainForm._textControl.PageMargins = _normalMargin;
            }
            public void OnTightMarginButton()
            {
                _mainForm._textControl.PageMargins = _tightMargin;
            }
            public void OnAverageMarginButton()
            {
                _mainForm._textControl.PageMargins = _averageMargin;
            }
            public void OnLargeMarginButton()
            {
                _mainForm._textControl.PageMargins = _largeMargin;
            }

            public void OnMarginsAndPaperButtonClick()
            {
                ShowPageFormatDialog(0);
            }
            public void OnPortraitButtonItemClick()
            {
                // false selects portrait and true selects landscape; see SetOrientation.
                SetOrientation(false);
            }
            public void OnLandscapeButtonItemClick()
            {
                SetOrientation(true);
            }
            public void OnOneColumnButtonItemClick()
            {
                SetColumnCount(1);
            }
            public void OnTwoColumnsButtonItemClick()
            {
                SetColumnCount(2);
            }
            public void OnThreeColumnsButtonItemClick()
            {
                SetColumnCount(3);
            }
            public void OnMoreColumnsButtonItemClick()
            {
                ShowPageFormatDialog(2);
            }
            public void OnBreakPageButtonItemClick()
            {
                // Each break button maps to one BreakType, and InsertBreak does the insertion.
                InsertBreak(BreakType.Page);
            }
            public void OnBreakColumnButtonItemClick()
            {
                InsertBreak(BreakType.Column);
            }
            public void OnBreakTextWrappingButtonItemClick()
            {
                InsertBreak(BreakType.NextLine);
            }
            public void OnBreakNextPageButtonItemClick()
            {
                InsertBreak(BreakType.SectionNextPage);
            }
            public void OnBreakContinousButtonItemClick()
            {
                InsertBreak(BreakType.SectionContinuous);
            }
            public void OnPageBordersButtonClick()
            {
                ShowPageFormatDialog(3);
            }

            public void OnLabelsReportButtonClick()
            {
                // The labels dialog starts from the structure's main label properties. On OK the
                // report is switched to labels mode with the chosen label, and both ribbon buttons
                // are updated to show that state.
                LabelsForm dlg = new LabelsForm(_mainForm.Structure.MainLabelProperties);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    _mainForm.Structure.SetLabelsReport(true, dlg.SelectedLabel);
                    _mainForm.btnLabelsReport.Checked = true;
                    _mainForm.btnRemoveLabelsReport.Enabled = true;
                }
            }
            public void OnRemoveLabelsReportButtonClick()
            {
                // Turns labels mode off by passing a null label, and resets both buttons to the
                // non-labels state.
                _mainForm.Structure.SetLabelsReport(false, null);
                _mainForm.btnLabelsReport.Checked = false;
                _mainForm.btnRemoveLabelsReport.Enabled = false;
            }


            /// <summary>
            /// Acts on the section at the current input position, with EqualColumnWidth set first
            /// so the width is split evenly among the columns. With no current section nothing
            /// happens. Any exception from the text control is shown in a message box instead of
            /// propagating.
            /// </summary>
            internal void SetColumnCount(int columns)
            {
                try
                {
                    Section section = _mainForm._textControl.Sections.GetItem();
                    if (section != null)
                    {
                        section.Format.EqualColumnWidth = true;
                        section.Format.Columns = columns;
                        _mainForm.SetDocumentModified(true);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, _mainForm.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            internal void SetOrientation(bool isLandscape)
            {
                try
                {
                    // Acts on the section format of the current selection rather than on every
                    // section.
                    _mainForm._textControl.Selection.SectionFormat.Landscape = isLandscape;
                    _mainForm.SetDocumentModified(true);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, _mainForm.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            /// <summary>
            /// tabNumber opens the section format dialog on a given tab: 0 for margins and paper, 1
            /// for header and footer, 2 for columns and 3 for page borders, as the handlers above
            /// use it. OK marks the document modified, and exceptions are shown in a message box.
            /// </summary>
            internal void ShowPageFormatDialog(int tabNumber)
            {
                try
                {
                    if (_mainForm._textControl.SectionFormatDialog(tabNumber) == DialogResult.OK)
                        _mainForm.SetDocumentModified(true);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, _mainForm.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }

            #endregion
            #region History step events

            public void OnRedoButtonClick()
            {
                // Redo goes straight to the text control, and no modified flag is set here.
                _mainForm._textControl.Redo();
            }

            #endregion
            #region Document Events

            public void OnPrintButtonClick()
            {
                _mainForm.Print();
            }

            /// <summary>
            /// extension is a complete filter string such as PDF File|*.pdf. The dialog starts in
            /// the job directory when one is configured. It proposes a file name that
            /// HN_Utils.getFileName builds from the source description, and an empty result leaves
            /// the dialog's defaults.
            /// </summary>
            System.Windows.Forms.SaveFileDialog initSaveFileDialog(string extension)
            {
                System.Windows.Forms.SaveFileDialog dlg = new System.Windows.Forms.SaveFileDialog();
                dlg.Filter = extension;
                dlg.RestoreDirectory = false;

                string path = HN_Utils.getPathJobDirectory();
                if (!string.IsNullOrEmpty(path))
                {
                    dlg.InitialDirectory = path;
                    dlg.CheckPathExists = true;
                }

                string filename = HN_Utils.getFileName(HP_FormLanguageTextPtr.Get(_mainForm.SourceID.AsText()).GetDescription(), true);
                if (!string.IsNullOrEmpty(filename))
                {
                    dlg.FileName = filename;
                }

                return dlg;
            }

            public void OnExportPDFClick()
            {
                System.Windows.Forms.SaveFileDialog dlg = initSaveFileDialog("PDF File|*.pdf");
                if (dlg.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(dlg.FileName))
                {
                    FileInfo fileInfo = new FileInfo(dlg.FileName);
                    // The lock check runs only for an existing file. When that file is locked, a
                    // localized message is shown and nothing is written.
                    if (fileInfo.Exists && _mainForm.IsFileLocked(dlg.FileName))
                    {
                        MessageBox.Show(_mainForm.Loc.Translate(884, "Selected file is used by another process. You need to close it first."), _mainForm.Loc.Translate(885, "File in use"), MessageBoxButtons.OK);
                    }
                    else
                    {
                        _mainForm.Structure.ExportAs(dlg.FileName, StreamType.AdobePDF);
                    }
                }
            }
            public void OnExportPlainTextClick()
            {
                System.Windows.Forms.SaveFileDialog dlg = initSaveFileDialog("TXT File|*.txt");
                if (dlg.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(dlg.FileName))
                {
                    // Plain text goes through the structure's ExportAs, while the ASC export below
                    // saves from the TextControl itself.
                    _mainForm.Structure.ExportAs(dlg.FileName, StreamType.PlainText);
                }
            }
            public void OnExportASCClick()
            {
                System.Windows.Forms.SaveFileDialog dlg = initSaveFileDialog("ASCII File | *.asc");
                if (dlg.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(dlg.FileName))
                {
                    string stringWithASCII;
                    // The text control's plain text is saved into a string and written with
                    // Encoding.Default. The file's byte encoding is therefore whatever that
                    // encoding is on the running platform.
                    _mainForm.Structure.TextControl.Save(out stringWithASCII, StringStreamType.PlainText);
                    System.IO.File.WriteAllText(dlg.FileName, stringWithASCII, Encoding.Default);
                }
            }
            public void OnExportDOCClick()
            {
                System.Windows.Forms.SaveFileDialog dlg = initSaveFileDialog("DOC File | *.doc");
                if (dlg.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(dlg.FileName))
                {
                    _mainForm.Structure.ExportAs(dlg.FileName, StreamType.MSWord);
                }
            }
            #endregion
            #region Table cell events

            public void OnTableSettingsButtonClick()
            {
                // The table format dialog opens only while a table is selected, and OK marks the
                // document modified.
                if (_mainForm._fieldManager.TableSelected != null)
                    if (_mainForm._textControl.TableFormatDialog() == DialogResult.OK)
                        _mainForm.SetDocumentModified(true);
            }

            public void OnTableDeleteTableButtonClick()
            {
                if (_mainForm._fieldManager.TableSelected != null)
                {
                    // The explorer entry is removed first, while TableSelected still refers to the
                    // table. It is removed even when Tables.Remove then returns false.
                    _mainForm.explorerRemoveTable(_mainForm._fieldManager.TableSelected);

                    if (_mainForm._textControl.Tables.Remove())
                    {
                        _mainForm.SetDocumentModified(true);
                    }
                }
            }
            public void OnTableSelectTableButtonClick()
            {
                if (_mainForm._fieldManager.TableSelected != null)
                    _mainForm._fieldManager.TableSelected.Select();
            }

            public void OnTableDeleteColumnsButtonClick()
            {
                // The text control removes the columns first. Only on success is the matching
                // TableField found by the table's ID as a Loopable field and given the number of
                // the column now at the input position, after which the context tree is refreshed.
                if (_mainForm._fieldManager.TableSelected != null && _mainForm._fieldManager.TableSelected.Columns.Remove())
                {
                    if (_mainForm._fieldManager.TableSelected != null)
                    {
                        TableField tableField = _mainForm.Structure.GetFieldByID(_mainForm._fieldManager.TableSelected.ID, ReportField.eFieldType.Loopable) as TableField;
                        if (tableField != null)
                        {
                            tableField.onColumnDelete(_mainForm._fieldManager.TableSelected.Columns.GetItem().Column);
                            _mainForm._contextTreeControl.RefreshTableUserControl();
                        }
                    }

                    _mainForm.SetDocumentModified(true);
                }
            }
            public void OnTableDeleteRowsButtonClick()
            {
                // Same order as column deletion, for rows: remove in the text control, then call
                // onRowDelete with the row now current, then refresh the tree.
                if (_mainForm._fieldManager.TableSelected != null && _mainForm._fieldManager.TableSelected.Rows.Remove())
                {
                    if (_mainForm._fieldManager.TableSelected != null)
                    {
                        TableField tableField = _mainForm.Structure.GetFieldByID(_mainForm._fieldManager.TableSelected.ID, ReportField.eFieldType.Loopable) as TableField;
                        if (tableField != null)
                        {
                            tableField.onRowDelete(_mainForm._fieldManager.TableSelected.Rows.GetItem().Row);
                            _mainForm._contextTreeControl.RefreshTableUserControl();
                        }
                    }

                    _mainForm.SetDocumentModified(true);
                }
            }
            public void OnShiftCellsLeftButtonClick()
            {
                // Removes the selected cells without updating any TableField or the context tree.
                if (_mainForm._fieldManager.TableSelected != null && _mainForm._fieldManager.TableSelected.Cells.Remove())
                    _mainForm.SetDocumentModified(true);
            }
            public void OnDeleteEntireRowButtonClick()
            {
                // Unlike OnTableDeleteRowsButtonClick, this removes rows without notifying the
                // TableField or refreshing the context tree.
                if (_mainForm._fieldManager.TableSelected != null && _mainForm._fieldManager.TableSelected.Rows.Remove())
                    _mainForm.SetDocumentModified(true);
            }
            public void OnDeleteEntireColumnButtonClick()
            {
                // Unlike OnTableDeleteColumnsButtonClick, this removes columns without notifying
                // the TableField or refreshing the context tree.
                if (_mainForm._fieldManager.TableSelected != null && _mainForm._fieldManager.TableSelected.Columns.Remove())
                    _mainForm.SetDocumentModified(true);
            }
            public void OnInsertTableColumnLeftButtonClick()
            {
                // After a column is inserted, the TableField re-applies its own current ID and
                // gets the column number at the input position, and then the context tree is
                // refreshed. The document is marked modified even when no TableField matched.
                if (_mainForm._fieldManager.TableSelected != null && _mainForm._fieldManager.TableSelected.Columns.Add(TableAddPosition.Before))
                {
                    TableField tableField = _mainForm.Structure.GetFieldByID(_mainForm._fieldManager.TableSelected.ID, ReportField.eFieldType.Loopable) as TableField;
                    if (tableField != null)
                    {
                        tableField.ApplyNewID(tableField.ID);
                        tableField.onColumnInsert(_mainForm._fieldManager.TableSelected.Columns.GetItem().Column);
                        _mainForm._contextTreeControl.RefreshTableUserControl();
                    }

                    _mainForm.SetDocumentModified(true);
                }
            }
            public void OnInsertTableColumnRightButtonClick()
            {
                if (_mainForm._fieldManager.TableSelected != null && _mainForm._fieldManager.TableSelected.Columns.Add(TableAddPosition.After))
                {
                    TableField tableField = _mainForm.Structure.GetFieldByID(_mainForm._fieldManager.TableSelected.ID, ReportField.eFieldType.Loopable) as TableField;
                    if (tableField != null)
                    {
                        tableField.ApplyNewID(tableField.ID);
                        tableField.onColumnInsert(_mainForm._fieldManager.TableSelected.Columns.GetItem().Column);
                        _mainForm._contextTreeControl.RefreshTableUserControl();
                    }

                    _mainForm.SetDocumentModified(true);
                }
            }
            public void OnInsertTableRowAboveClick()
            {
                // Rows.Add inserts exactly one row here, and the TableField follow-up mirrors the
                // column insert handlers.
                if (_mainForm._fieldManager.TableSelected != null && _mainForm._fieldManager.TableSelected.Rows.Add(TableAddPosition.Before, 1))
                {
                    TableField tableField = _mainForm.Structure.GetFieldByID(_mainForm._fieldManager.TableSelected.ID, ReportField.eFieldType.Loopable) as TableField;
                    if (tableField != null)
                    {
                        tableField.ApplyNewID(tableField.ID);
                        tableField.onRowInsert(_mainForm._fieldManager.TableSelected.Rows.GetItem().Row);
                        _mainForm._contextTreeControl.RefreshTableUserControl();
                    }

                    _mainForm.SetDocumentModified(true);
                }
            }
            public void OnInsertTableRowBelowClick()
            {
                if (_mainForm._fieldManager.TableSelected != null && _mainForm._fieldManager.TableSelected.Rows.Add(TableAddPosition.After, 1))
                {
                    TableField tableField = _mainForm.Structure.GetFieldByID(_mainForm._fieldManager.TableSelected.ID, ReportField.eFieldType.Loopable) as TableField;
                    if (tableField != null)
                    {
                        tableField.ApplyNewID(tableField.ID);
                        tableField.onRowInsert(_mainForm._fieldManager.TableSelected.Rows.GetItem().Row);
                        _mainForm._contextTreeControl.RefreshTableUserControl();
                    }

                    _mainForm.SetDocumentModified(true);
                }
            }
            public void OnTableSelectRowButtonClick()
            {
                // The select-row, select-column and select-cell handlers select the part at the
                // input position, found through GetItem.
                if (_mainForm._fieldManager.TableSelected != null)
                    _mainForm._fieldManager.TableSelected.Rows.GetItem().Select();
            }
            public void OnTableSelectColumnButtonClick()
            {
                if (_mainForm._fieldManager.TableSelected != null)
                    _mainForm._fieldManager.TableSelected.Columns.GetItem().Select();
            }
            public void OnTableSelectCellButtonClick()
            {
                if (_mainForm._fieldManager.TableSelected != null)
                    _mainForm._fieldManager.TableSelected.Cells.GetItem().Select();
            }
            public void OnTableMergeCellsButtonClick()
            {
                // Merge and split report success through their return value, and that alone
                // decides the modified flag.
                if (_mainForm._fieldManager.TableSelected != null && _mainForm._fieldManager.TableSelected.MergeCells())
                    _mainForm.SetDocumentModified(true);
            }
            public void OnTableSplitCellsButtonClick()
            {
                if (_mainForm._fieldManager.TableSelected != null && _mainForm._fieldManager.TableSelected.SplitCells())
                    _mainForm.SetDocumentModified(true);
            }
            public void OnTableSplitTableAboveButtonClick()
            {
                if (_mainForm._fieldManager.TableSelected != null)
                {
                    // The old ID, and the serialized selected TableField when there is one, are
                    // captured before Split. tableFieldData is null when no table field is
                    // selected.
                    int oldID = _mainForm._fieldManager.TableSelected.ID;
                    byte[] tableFieldData = _mainForm._fieldManager.TableFieldSelected != null ? _mainForm._fieldManager.TableFieldSelected.Write() : null;

                    // After a successful split, every loopable field still carrying the old ID
                    // gets its own fresh ID from GetNextTableUniqueID. It then reloads the
                    // captured bytes, when there are any, so it carries the settings the selected
                    // table field had before the split.
                    if (_mainForm._fieldManager.TableSelected.Split(TableAddPosition.Before))
                    {
                        // Need to update all table fields in structure ID
                        foreach (LoopableField fieldTmp in _mainForm.Structure.LoopableFields)
                        {
                            if (fieldTmp.ID == oldID)
                            {
                                fieldTmp.ApplyNewID(_mainForm.Structure.GetNextTableUniqueID());
                                if (tableFieldData != null)
                                {
                                    fieldTmp.ReadFrom(tableFieldData);
                                }
                            }
                        }

                        _mainForm.SetDocumentModified(true);
                    }
                }
            }
            public void OnTableSplitTableBelowButtonClick()
            {
                if (_mainForm._fieldManager.TableSelected != null)
                {
                    int oldID = _mainForm._fieldManager.TableSelected.ID;
                    byte[] tableFieldData = _mainForm._fieldManager.TableFieldSelected != null ? _mainForm._fieldManager.TableFieldSelected.Write() : null;

                    // Same sequence as the split above, with Split called using
                    // TableAddPosition.After.
                    if (_mainForm._fieldManager.TableSelected.Split(TableAddPosition.After))
                    {
                        // Need to update all table fields in structure ID
                        foreach (LoopableField fieldTmp in _mainForm.Structure.LoopableFields)
                        {
                            if (fieldTmp.ID == oldID)
                            {
                                fieldTmp.ApplyNewID(_mainForm.Structure.GetNextTableUniqueID());
                                if (tableFieldData != null)
                                {
                                    fieldTmp.ReadFrom(tableFieldData);
                                }
                            }
                        }

                        _mainForm.SetDocumentModified(true);
                    }
                }
            }
            public void OnTableGridLinesButtonClick()
            {
                // Toggles the display of table grid lines without marking the document modified.
                _mainForm._textControl.Tables.GridLines = !_mainForm._textControl.Tables.GridLines;
            }

            public void OnTableSelectButtonPopupShowing()
            {
                // Each time the popup opens, this sets the enabled state of the select-table, row,
                // cell and column items from the field manager's current selection.
                _mainForm._selectTableTableButton.Enabled = _mainForm._fieldManager.TableSelected != null;
                _mainForm._selectRowButton.Enabled = _mainForm._fieldManager.RowSelected != null;
                _mainForm._selectCellButton.Enabled = _mainForm._fieldManager.CellSelected != null;
                _mainForm._selectColumnButton.Enabled = _mainForm._fieldManager.ColumnSelected != null;
            }
            #endregion
            #endregion

        }
    }
}
