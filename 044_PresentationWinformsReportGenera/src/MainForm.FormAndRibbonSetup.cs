/*
 * Partial MainForm code that sets up the form and its ribbon and handles form-level events for the
 * report editor. On load it restores the splitter position from the registry and writes later
 * moves back; when shown it picks editor or viewer mode and fills the font controls. On close it
 * brings the editor's data into Structure, compares it with the stored report and global data, and
 * asks whether to save. The Init methods fill ribbon combo boxes from Structure, the cultures, the
 * starting locations and the language enum, detaching their change handlers while they fill.
 * Insert handlers send context-tree requests either to the current code editor as plain text or
 * into the TextControl document as fields, barcodes or images.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Diagnostics;
using Microsoft.Win32;
using DevComponents.DotNetBar;
using Presentation.Winforms.ReportGenerator.ContextTree;
using Kernel.dotnet;
using Kernel.dotnet.ReportGenerator;
using Presentation.Winforms.ReportGenerator.Localization;
using TXTextControl;
using Image = System.Drawing.Image;

namespace Presentation.Winforms.ReportGenerator
{
    public partial class MainForm : Office2007RibbonForm
    {
        #region Generate, Compile & Export
        #region Editor
        /// <summary>
        /// Encodes the image as JPEG into a new in-memory stream, so any transparency is lost. The
        /// stream goes to the caller, who must dispose it.
        /// </summary>
        internal static Stream ImageToStream(Image image)
        {
            var stream = new MemoryStream();
            image.Save(stream, ImageFormat.Jpeg);
            // Rewinds to the start because Save leaves the position at the end, and a reader would
            // otherwise get zero bytes.
            stream.Position = 0;
            return stream;
        }

        private void OpenHyperlink(string target, bool isFile)
        {
            // Links open only on Shift+click. ModifierKeys is read when this runs, so a plain
            // click, or an empty target, returns without doing anything.
            if (target == string.Empty || !ModifierKeys.HasFlag(Keys.Shift))
                return;

            try
            {
                // A file target inside the current directory is stored without it and carries its
                // own leading separator; one outside it is stored whole.
                if(isFile)
                    Process.Start(HyperlinkForm.GetFilePath(target));
                else
                    Process.Start(target);
            }
            catch (Exception ex)
            {
                // Launch failures are shown in a message box rather than passed to the caller. The
                // exception text becomes the last sentence of that message.
                var info = ex.Message;

                // Adds a closing period if the text lacks one, so "File not found" becomes "File
                // not found." after the fixed prefix.
                if (!info.EndsWith("."))
                    info += ".";

                MessageBox.Show("Could not open link / file path. " + info, "Hyperlink", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        private void OnMainFormLoad(object sender, EventArgs e)
        {
            // Registry.GetValue returns null when the key is missing and Panel2MinSize when only
            // the value name is missing. Any non-int result is ignored and the designer distance
            // stays.
            var value = Registry.GetValue( _register, "contextTreeSplitterDistance", scMain.Panel2MinSize);
            if (value != null && value is int intValue)
            {
                //check if minimum of context tree and editor are major, sets to half and lastvalue.min
                var rest = scMain.Width - scMain.Panel2MinSize;
                // Clamps the stored distance to the range [half, rest]. With Width 1000 and
                // Panel2MinSize 200: rest is 800 and half is 500, so a stored 300 becomes 500, 900
                // becomes 800, and 650 stays 650.
                var half = Math.Min( scMain.Width / 2, rest);
                var setDistance = Math.Min(intValue, rest);
                setDistance = Math.Max(setDistance, half);
                scMain.SplitterDistance = setDistance;
            }
            // Subscribing only after the restored distance is set keeps that load-time adjustment
            // from being written straight back to the registry.
            scMain.SplitterMoved += ScMain_SplitterMoved;
        }
        
        private void ScMain_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // Stores every user move under the same value name that OnMainFormLoad reads, so the
            // next start restores it.
            Registry.SetValue( _register, "contextTreeSplitterDistance", scMain.SplitterDistance);
        }

        private void OnMainFormShown(object sender, EventArgs e)
        {
            // EDIT and EXPORT both open in the editor and GENERATE opens in the viewer. Any other
            // open mode leaves the display mode untouched.
            if(_openMode == eOpenMode.EDIT || _openMode == eOpenMode.EXPORT){
                SwitchDisplayMode(eDisplayMode.Editor, true);
            }else if(_openMode == eOpenMode.GENERATE)
                SwitchDisplayMode(eDisplayMode.Viewer, true);
            
            // Runs after the display mode is set, so the font name and size boxes reflect the
            // TextControl selection that is current at that point.
            InitFontRibbonBar();
            BringToFront();
            
            UpdateRibbonControl();
        }
        #endregion
        #endregion
        /// <summary>
        /// Returns whether the report differs from what is stored. In editor view it first writes
        /// the context tree's data and parameters into Structure and its buffer, so the comparison
        /// below sees the latest edits.
        /// </summary>
        private bool checkDataDirty()
        {
            if (_currentView == eDisplayMode.Editor) {
                _contextTreeControl.SaveData();
                Structure.UpdateDefinitions( _contextTreeControl.GetCurrentParameters());
                Structure.DataToBuffer();
            }

            // An explicit modified flag decides at once, skipping the byte comparisons.
            if (_isDirty)
                return true;
            
            // Compare WYSIWYG-Report
            var bufferReport = Structure.WriteReport();
            var dbReport = _databaseWYSIWYGData.GetReportData();
            
            var dirty = false;
            // Treats a report present on only one side as changed, then compares the serialized
            // report element by element.
            dirty = (bufferReport != null && dbReport == null) || (dbReport != null && bufferReport == null);
            dirty = dirty || !bufferReport.SequenceEqual( dbReport);
            
            // Global data is compared only when the report bytes match, because one difference is
            // already enough to return true.
            if (!dirty) {
                // Compare Global data
                var bufferGlobal = Structure.WriteGlobal();
                var dbGlobal = _databaseWYSIWYGData.GetGlobalData();
                dirty = (bufferGlobal != null && dbGlobal == null) || (dbGlobal != null && bufferGlobal == null);
                dirty = dirty || !bufferGlobal.SequenceEqual( dbGlobal);
            }

            return dirty;
        }

        /// <summary>
        /// Close handler. It asks to save only when the user may save, and it sets DialogResult so
        /// the caller knows whether the user's selections are accepted.
        /// </summary>
        private void OnMainFormClosing(object sender, FormClosingEventArgs e)
        {
            if (_currentView == eDisplayMode.Editor) {
                // When clearTcMain declines, the handler returns at once: no save prompt appears
                // and app settings are not written.
                if (!clearTcMain(e))
                    return;
            }
            
            // Saving is offered for direct data, client sources or users with special rights.
            // Everyone else closes with Yes and no prompt.
            if (SourceMode == eSource.DirectData ||
                SourceID.IsClient() || HN_UserConfiguration.GetInstance().HasSpecialRights()) {
                if (checkDataDirty()) {
                    var msgRes = MessageBox.Show(
                        Loc.Translate(779,
                                      "__Do you want to save the report? If not, all changes will be lost"),
                        Loc.Translate(780, "__Save Report"),
                        MessageBoxButtons.YesNoCancel);
                    
                    // Yes saves. A failed save cancels the close so the changes are not lost.
                    // Cancel keeps the form open, and No closes with DialogResult.No.
                    if (msgRes == DialogResult.Yes) {
                        if (Save(true))
                            DialogResult = DialogResult.Yes;
                        else
                            e.Cancel = true;
                    }
                    else if (msgRes == DialogResult.Cancel) {
                        e.Cancel = true;
                    }
                    else
                        DialogResult = DialogResult.No;
                }
                else {
                    // no data has changed, user has no rights to save!
                    DialogResult = DialogResult.Yes;    // DialogResult.Yes means: accept user selections
                }
            } else {
                // direct editing is not allowed by user rights
                DialogResult = DialogResult.Yes;    // DialogResult.Yes means: accept user selections
            }

            // App settings are written only when the close goes ahead, including the Yes and No
            // paths, but not after a cancel.
            if (!e.Cancel)
                SaveAppSettings();
        }
        #region Ribbon
        // Bar
        private void OnHistoryButtonClick(object sender, EventArgs e)
        {
            // When the localization hook reports that it handled the click, the button's own
            // action is skipped.
            if (Loc.OnControlTranslate(sender, e))
                return;

            // The document is marked modified only when EditHistory returns true.
            if (_permenantData.EditHistory())
                SetDocumentModified(true);
        }

        private void OnDescriptionButtonClick(object sender, EventArgs e)
        {
            if (Loc.OnControlTranslate(sender, e))
                return;

            // A null result means no new description; text box and modified state then stay
            // unchanged.
            var newDescription = _permenantData.EditDescriptions();
            
            if (newDescription != null) {
                _descriptionTextBox.Text = newDescription;
                SetDocumentModified(true);
            }
        }

        private void OnDescriptionTextBoxTextChanged(object sender, EventArgs e)
        {
            // Every keystroke writes the text into _permenantData and marks the document modified.
            _permenantData.SaveDescription(_descriptionTextBox.Text, false);
            SetDocumentModified(true);
        }
        
        private void OnCurrentTranslationButtonClick(object sender, EventArgs e)
        {
            showTranslationDialog();
        }

        private void OnExpandCollapseContextTreeButtonClick(object sender, EventArgs e)
        {
            // Passes the context panel's current collapsed state to ShowOrHideContextNavigation.
            ShowOrHideContextNavigation(scMain.Panel2Collapsed);
        }
        
        #region Editor: Insert

        /// <summary>
        /// Handles a script chosen in the context tree. A tag that is not a string, or a script
        /// name not found in ScriptsDefinitions, does nothing.
        /// </summary>
        private void evInsertScript(object treeView, object oScriptName)
        {
            var scriptName = oScriptName as string;
            if (scriptName != null) {
                if (!IsCurrentCodeEditor()) {
                    if (Structure.ScriptsDefinitions.TryGetValue(scriptName, out var script)) {
                        // Events are switched off only around field creation, so TextControl
                        // handlers do not react to the half-built insertion. They are switched
                        // back on before the control takes focus.
                        TextControl.DisableEvents = true;
                        var field = Structure.CreateScriptField(_fieldManager.TextPartSelected, scriptName, script);
                        TextControl.DisableEvents = false;
                        TextControl.Select();
                        if (field != null && field.Field is TextField) {
                            // Moves the caret past the new text field. With the caret at 120 and
                            // field text of length 8 it ends at 128.
                            TextControl.InputPosition = new InputPosition(TextControl.InputPosition.TextPosition +
                                                                          field.Text.Length,
                                                                          TextFieldPosition.InCurrentPosition);
                        }
                    }
                }
                else {
                    // When a code editor is current, the script is opened in its own tab (id -1)
                    // instead of being inserted as a field.
                    AddTabPage(TabPageReportGenerator.ePageType.Script, scriptName, -1);
                }
            }
        }

        /// <summary>
        /// Any tag that is not a Parameter is ignored.
        /// </summary>
        private void evInsertParameter(object sender, object tag)
        {
            if(!(tag is Parameter parameter))
                return;

            var editor = GetCurrentCodeEditor();
            if (editor != null) {
                // Inside a code editor the parameter becomes its bare name as plain text, not a
                // field.
                editor.InsertText(parameter.Name);
            }
            else {
                TextControl.DisableEvents = true;
                // Builds the field at the selected text part with events suppressed, as in
                // evInsertScript.
                var field = Structure.CreateParameterField(_fieldManager.TextPartSelected, parameter);
                TextControl.DisableEvents = false;
                TextControl.Select();
                // For image parameters the caret is left where it is. Every other parameter type
                // moves the caret past the field text.
                if (field != null && field.Parameter.Type != Parameter.eParameterType.Image) {
                    TextControl.InputPosition = new InputPosition(TextControl.InputPosition.TextPosition + field.Text.Length,
                                                                  TextFieldPosition.InCurrentPosition);
                }
            }
        }
        
        /// <summary>
        /// Relies on the sender being the context TreeView with a selected node whose Tag is a
        /// ContextElement.
        /// </summary>
        private void evInsertContextText(object sender, EventArgs e)
        {
            var t = sender as TreeView;
            var ce = t.SelectedNode.Tag as ContextElement;
            var editor = GetCurrentCodeEditor();
            if (editor != null) {
                editor.InsertText(ce.GetTextName());
            }
            else {
                // Outside a code editor only variables and enums are inserted. Other element kinds
                // do nothing here.
                if (ce is ContextElementVariable || ce is ContextElementEnum) {
                    // Target order: a selected table first, then a text frame that is the selected
                    // text part while no frame itself is selected, otherwise the caret position.
                    if (_fieldManager.TableSelected != null) {
                        InsertContextTextFieldFromTreeInTable(_fieldManager.TableSelected, ce);
                    }
                    else if (_fieldManager.TextFrameSelected == null && _fieldManager.TextPartSelected is TextFrame) {
                        InsertContextTextFieldFromTreeInFrame(_fieldManager.TextPartSelected, ce);
                    }
                    else {
                        InsertTextField(ce);
                    }
                }
            }
        }

        private void evInsertContextBarcode(object sender, EventArgs e)
        {
            // Barcodes cannot go into a code editor, so the request does nothing there.
            if (IsCurrentCodeEditor())
                return;
            
            var t = sender as TreeView;
            var element = t.SelectedNode.Tag as ContextElement;
            // Uses the same target order as text: table, then text frame part, then the caret.
            if (_fieldManager.TableSelected != null) {
                InsertContextBarcodeFromTreeInTable(_fieldManager.TableSelected, element);
            }
            else if (_fieldManager.TextFrameSelected == null && _fieldManager.TextPartSelected is TextFrame) {
                InsertContextBarcodeFromTreeInFrame(_fieldManager.TextPartSelected, element);
            }
            else {
                InsertBarcode(element);
            }
        }

        private void evInsertContextImage(object sender, EventArgs e)
        {
            // Images cannot go into a code editor either, so the request does nothing there.
            if (IsCurrentCodeEditor())
                return;
            
            var t = sender as TreeView;
            var element = t.SelectedNode.Tag as ContextElement;
            if (_fieldManager.TableSelected != null) {
                InsertContextImageFromTreeInTable(_fieldManager.TableSelected, element);
            }
            else if (_fieldManager.TextFrameSelected == null && _fieldManager.TextPartSelected is TextFrame) {
                InsertContextImageFromTreeInFrame(_fieldManager.TextPartSelected, element);
            }
            else {
                // With no table or frame target, a placeholder image is inserted for the element.
                InsertPlaceholderImage(element);
            }
        }

        #endregion

        #region Home

        private void InitFontRibbonBar()
        {
            InitFontNameComboBox();
            InitFontSizeComboBox();

            return;
        }

        private void InitFontNameComboBox()
        {
            // The handler is detached while the box is set from the selection, so the programmatic
            // change is not applied back to the text as a font choice.
            _fontNameComboBox.SelectedIndexChanged -= OnFontNameComboBoxSelectedIndexChanged;

            if (_textControl.Selection.IsCommonValueSelected(Selection.Attribute.FontFamily)) {
                // FindString returns the first item whose text starts with the font name, or -1.
                // Mixed fonts in the selection also give -1, which shows an empty box.
                _fontNameComboBox.SelectedIndex = _fontNameComboBox.ComboBoxEx.FindString(_textControl.Selection.FontName);
            } else {
                _fontNameComboBox.SelectedIndex = -1;
            }

            _fontNameComboBox.SelectedIndexChanged += OnFontNameComboBoxSelectedIndexChanged;

            return;
        }

        private void InitFontSizeComboBox()
        {
            _fontSizeComboBox.TextChanged -= OnFontSizeComboBoxTextChanged;

            if (_textControl.Selection.IsCommonValueSelected(Selection.Attribute.FontSize))
            {
                // Font size is stored in Twips (1/20 point)
                int fontSize = _textControl.Selection.FontSize / 20;
                // Integer division drops fractions: 230 twips give 11, so an 11.5 pt selection
                // looks for "11".
                _fontSizeComboBox.SelectedIndex = _fontSizeComboBox.ComboBoxEx.FindString(fontSize.ToString());
            }
            else {
                _fontSizeComboBox.SelectedIndex = -1;
            }

            _fontSizeComboBox.TextChanged += OnFontSizeComboBoxTextChanged;

            return;
        }
        #endregion Home

        #region Create

        private void InitSymbolGalleryButtons()
        {
            // Adds one ButtonItem per entry of SymbolButtonText, in array order. All items share
            // one click handler, and their Text is the only per-button data set here.
            for (uint i = 0; i < MainForm.EventManager.SymbolButtonText.Length; i++)
            {
                var buttonItem = new ButtonItem();

                buttonItem.Text = MainForm.EventManager.SymbolButtonText[i];

                buttonItem.Click += OnSymbolGalleryButtonClickEvent;

                _symbolGalleryContainer.SubItems.Add(buttonItem);
            }

            return;
        }
        #endregion Create
        
        #region Home - Cultures
        private void InitCulturesButtons()
        {
            // Both handlers are detached while the box and checkbox are filled, so building the
            // list and restoring the selection does not count as a user change.
            cbCurrentCulture.SelectedIndexChanged -= evCultureChanged;
            cbCultureApplyByDefaultDigits.CheckedChanged -= evApplyNumberOfDigitsByDefaultChanged;

            // Two fixed items always come first: index 0 is the default culture (Tag null) and
            // index 1 is the custom culture (Tag InvariantCulture). updateCultureInformation
            // relies on these indexes.
            cbCurrentCulture.Items.Add(new ComboBoxItem(Loc.Translate(877, "__Default culture"), null));
            cbCurrentCulture.Items.Add(new ComboBoxItem(Loc.Translate(878, "__Custom culture"), System.Globalization.CultureInfo.InvariantCulture));

            // Neutral cultures follow, sorted by display name. The invariant culture is skipped
            // because the custom item at index 1 already stands for it.
            foreach (var item in System.Globalization.CultureInfo.GetCultures(System.Globalization.CultureTypes.NeutralCultures).OrderBy(ci => ci.DisplayName)) {
                if (item.Name == System.Globalization.CultureInfo.InvariantCulture.Name)
                    continue;
                
                var comboItem = new ComboBoxItem(item.DisplayName, item);
                cbCurrentCulture.Items.Add(comboItem);

                // A saved culture is matched by name. No neutral culture matches the invariant
                // name, so that case is handled below.
                if (Structure.SelectedCulture != null && Structure.SelectedCulture.Name == item.Name)
                    cbCurrentCulture.SelectedItem = comboItem;
            }

            if (Structure.SelectedCulture == null)
                cbCurrentCulture.SelectedIndex = 0;
            else
            {
                if (Structure.SelectedCulture.Name == System.Globalization.CultureInfo.InvariantCulture.Name)
                    cbCurrentCulture.SelectedIndex = 1;
            }

            // Fills the three number-format boxes for the chosen item and writes the choice back
            // to Structure.SelectedCulture.
            updateCultureInformation();

            cbCultureApplyByDefaultDigits.Checked = Structure.ApplyNumberOfDigitsByDefault;
            
            cbCultureApplyByDefaultDigits.CheckedChanged += evApplyNumberOfDigitsByDefaultChanged;
            cbCurrentCulture.SelectedIndexChanged += evCultureChanged;
        }
        
        private void updateCultureInformation() {
            // Detached so that filling the boxes does not run their edit handlers.
            tbCultureDecimalDigits.TextChanged -= evCultureDecimalDigitsChanged;
            tbCultureDecimalSeparator.TextChanged -= evCultureDecimalSeparatorChanged;
            tbCultureGroupSeparator.TextChanged -= evCultureGroupSeparatorChanged;

            // Decimal digits and separators can be edited only for the custom culture. Default and
            // named cultures just show their values.
            tbCultureDecimalDigits.Enabled = (cbCurrentCulture.SelectedIndex == 1);
            tbCultureDecimalSeparator.Enabled = (cbCurrentCulture.SelectedIndex == 1);
            tbCultureGroupSeparator.Enabled = (cbCurrentCulture.SelectedIndex == 1);

            // Default shows the current culture's number format and stores null in
            // Structure.SelectedCulture.
            if (cbCurrentCulture.SelectedIndex == 0)
            {
                tbCultureDecimalDigits.Text = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalDigits.ToString();
                tbCultureDecimalSeparator.Text = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                tbCultureGroupSeparator.Text = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator;
                Structure.SelectedCulture = null;
            }
            else if (cbCurrentCulture.SelectedIndex == 1)
            {
                var previouslyUsed = Structure.SelectedCulture;
                // Custom keeps a previously used invariant-named culture, so its edited separators
                // survive. Otherwise it builds a new one from the invariant culture's name.
                if (previouslyUsed == null || previouslyUsed.Name != System.Globalization.CultureInfo.InvariantCulture.Name) {
                    previouslyUsed = System.Globalization.CultureInfo.CreateSpecificCulture(System.Globalization.CultureInfo.InvariantCulture.Name);
                }

                tbCultureDecimalDigits.Text = previouslyUsed.NumberFormat.NumberDecimalDigits.ToString();
                tbCultureDecimalSeparator.Text = previouslyUsed.NumberFormat.NumberDecimalSeparator;
                tbCultureGroupSeparator.Text = previouslyUsed.NumberFormat.NumberGroupSeparator;
                Structure.SelectedCulture = previouslyUsed;
            }
            else
            {
                // Named cultures store the CultureInfo held in the item's Tag.
                var cultureSettings = (cbCurrentCulture.SelectedItem as ComboBoxItem).Tag as System.Globalization.CultureInfo;
                tbCultureDecimalDigits.Text = cultureSettings.NumberFormat.NumberDecimalDigits.ToString();
                tbCultureDecimalSeparator.Text = cultureSettings.NumberFormat.NumberDecimalSeparator;
                tbCultureGroupSeparator.Text = cultureSettings.NumberFormat.NumberGroupSeparator;
                Structure.SelectedCulture = cultureSettings;
            }

            tbCultureDecimalDigits.TextChanged += evCultureDecimalDigitsChanged;
            tbCultureDecimalSeparator.TextChanged += evCultureDecimalSeparatorChanged;
            tbCultureGroupSeparator.TextChanged += evCultureGroupSeparatorChanged;
        }
        #endregion Home - Cultures

        #region Start
        private void InitStartingLocationButtons()
        {
            // The handler is detached while the box is filled, so selecting the current location
            // does not fire it.
            cbStartingLocations.SelectedIndexChanged -= evStartingLocationChanged;

            foreach (var startingLocation in Structure.GetStartingLocations()) {
                var item = new ComboBoxItem(Loc.Translate(startingLocation.TranslationID, startingLocation.Name), startingLocation);
                cbStartingLocations.Items.Add(item);
                // Starting locations are matched by Name, not by reference. The label is the
                // translated text, with the name as fallback.
                if(startingLocation.Name == Structure.CurrentStartingLocation.Name)
                    cbStartingLocations.SelectedItem = item;
            }

            cbStartingLocations.SelectedIndexChanged += evStartingLocationChanged;
        }

        private void InitContextLanguagesButtons()
        {
            // The handler is detached while the box is filled, so selecting the program language
            // does not fire it.
            cbContextLanguages.SelectedIndexChanged -= evContextTreeLanguageChanged;

            foreach (eLanguageCode item in Enum.GetValues(typeof(eLanguageCode))) {
                // DEFAULT and any member whose value is -1 are left out of the list.
                if( item == eLanguageCode.DEFAULT || (int)item == -1)
                    continue;
                
                var trans = TranslationList.GetData((int)item);
                // The label comes from the language's text id in TranslationList, with the enum
                // name as fallback.
                var translation = Loc.Translate(trans.LanguageTextID, item.ToString());
                var cbItem = new ComboBoxItem(translation, item);
                cbContextLanguages.Items.Add(cbItem);
                // Preselects the user's program language.
                if (item == HN_UserConfiguration.GetInstance().GetProgramLanguage()) {
                    cbContextLanguages.SelectedItem = cbItem;
                }
            }

            cbContextLanguages.SelectedIndexChanged += evContextTreeLanguageChanged;
        }

        #endregion

        #region ContextTree
        /// <summary>
        /// Connects each context-tree request to its form handler. Each call adds another
        /// subscription, so calling it twice would make every event run twice.
        /// </summary>
        private void InitContextTreeEvents()
        {
            _contextTreeControl.OnInsertContextText += evInsertContextText;
            _contextTreeControl.OnInsertContextImage += evInsertContextImage;
            _contextTreeControl.OnInsertContextBarcode += evInsertContextBarcode;
            
            _contextTreeControl.OnInsertScript += evInsertScript;
            _contextTreeControl.OnInsertParameter += evInsertParameter;

            _contextTreeControl.OnRefreshParameters += evRefreshParameters;

            _contextTreeControl.OnNavigateTo += evNavigateTo;
            _contextTreeControl.OnParseReport += evParseReport;
            _contextTreeControl.OnCompileReport += evCompileReport;

            _contextTreeControl.OnOpenCustomScript += evOpenCustomScript;
            _contextTreeControl.OnTranslationList += evTranslationList;
        }

        private TranslationList evTranslationList()
        {
            // Passes the report's available translations as int codes and opens the list in
            // view-existing mode.
            return new TranslationList(Structure.AvailableTranslations.Select(t => ((int)t)).ToList(), eTranslationDisplayMode.VIEW_EXISTING);
        }

        private void evOpenCustomScript(TabPageReportGenerator.ePageType type, string name, int id)
        {
            AddTabPage(type, name, id);
        }

        /// <summary>
        /// Sends every formatting change reported by InputFormat, plus header and footer
        /// activation, to a matching form handler. Like the context-tree wiring, each call adds
        /// another subscription.
        /// </summary>
        private void InitTextControlEvents()
        {
            _textControl.InputFormat.BoldChanged += OnInputFormatBoldChanged;
            _textControl.InputFormat.FontFamilyChanged += OnInputFormatFontFamilyChanged;
            _textControl.InputFormat.FontSizeChanged += OnInputFormatFontSizeChanged;
            _textControl.InputFormat.ItalicChanged += OnInputFormatItalicChanged;
            _textControl.InputFormat.StrikeoutChanged += OnInputFormatStrikeoutChanged;
            _textControl.InputFormat.SubscriptChanged += OnInputFormatSubscriptChanged;
            _textControl.InputFormat.SuperscriptChanged += OnInputFormatSuperscriptChanged;
            _textControl.InputFormat.UnderlineChanged += OnInputFormatUnderlineChanged;
            _textControl.InputFormat.AllFrameLinesChanged += OnInputFormatAllFrameLinesChanged;
            _textControl.InputFormat.BottomFrameLineChanged += OnInputFormatBottomFrameLineChanged;
            _textControl.InputFormat.BoxFrameChanged += OnInputFormatBoxFrameChanged;
            _textControl.InputFormat.BulletCharacterChanged += OnInputFormatBulletCharacterChanged;
            _textControl.InputFormat.BulletedListChanged += OnInputFormatBulletedListChanged;
            _textControl.InputFormat.CenteredChanged += OnInputFormatCenteredChanged;
            _textControl.InputFormat.InnerHorizontalFrameLinesChanged += OnInputFormatInnerHorizontalFrameLinesChanged;
            _textControl.InputFormat.InnerVerticalFrameLinesChanged += OnInputFormatInnerVerticalFrameLinesChanged;
            _textControl.InputFormat.JustifiedChanged += OnInputFormatJustifiedChanged;
            _textControl.InputFormat.LeftAlignedChanged += OnInputFormatLeftAlignedChanged;
            _textControl.InputFormat.LeftFrameLineChanged += OnInputFormatLeftFrameLineChanged;
            _textControl.InputFormat.NumberedListChanged += OnInputFormatNumberedListChanged;
            _textControl.InputFormat.NumberedListFormatChanged += OnInputFormatNumberedListFormatChanged;
            _textControl.InputFormat.RightAlignedChanged += OnInputFormatRightAlignedChanged;
            _textControl.InputFormat.RightFrameLineChanged += OnInputFormatRightFrameLineChanged;
            _textControl.InputFormat.StructuredListChanged += OnInputFormatStructuredListChanged;
            _textControl.InputFormat.StructuredListFormatChanged += OnInputFormatStructuredListFormatChanged;
            _textControl.InputFormat.TopFrameLineChanged += OnInputFormatTopFrameLineChanged;

            _textControl.HeaderFooterActivated += OnTextControlHeaderFooterActivated;
            _textControl.HeaderFooterDeactivated += OnTextControlHeaderFooterDeactivated;

            // Styles
            _textControl.InputFormat.StyleNamesChanged += OnStyleNamesChanged;

        }

        #endregion ContextTree

        public void UpdateTranslationButtonIcon(eLanguageCode language)
        {
            // Picks the flag image for the language. Any language without a case, such as DEFAULT,
            // returns and leaves the current image unchanged.
            switch (language)
            {
                case eLanguageCode.DE:      _currentTranslationButton.Image = Properties.Resources.Germany;
                                            break;
                case eLanguageCode.EN:      _currentTranslationButton.Image = Properties.Resources.UnitedKingdom;
                                            break;
                case eLanguageCode.FR:      _currentTranslationButton.Image = Properties.Resources.France;
                                            break;
                case eLanguageCode.NL:      _currentTranslationButton.Image = Properties.Resources.Netherland;
                                            break;
                case eLanguageCode.IT:      _currentTranslationButton.Image = Properties.Resources.Italy;
                                            break;
                case eLanguageCode.PT:      _currentTranslationButton.Image = Properties.Resources.Portugal;
                                            break;
                case eLanguageCode.PL:      _currentTranslationButton.Image = Properties.Resources.Poland;
                                            break;
                case eLanguageCode.SV:      _currentTranslationButton.Image = Properties.Resources.Sweden;
                                            break;
                case eLanguageCode.NO:      _currentTranslationButton.Image = Properties.Resources.Norway;
                                            break;
                case eLanguageCode.DK:      _currentTranslationButton.Image = Properties.Resources.Denmark;
                                            break;
                case eLanguageCode.CS:      _currentTranslationButton.Image = Properties.Resources.CzechRepublic;
                                            break;
                case eLanguageCode.RU:      _currentTranslationButton.Image = Properties.Resources.Russia;
                                            break;
                case eLanguageCode.ES:      _currentTranslationButton.Image = Properties.Resources.Spain;
                                            break;
                case eLanguageCode.PTBR:    _currentTranslationButton.Image = Properties.Resources.Brazil;
                                            break;
                case eLanguageCode.EL:      _currentTranslationButton.Image = Properties.Resources.Greece;
                                            break;
                case eLanguageCode.BE:      _currentTranslationButton.Image = Properties.Resources.Belarus;
                                            break;
                case eLanguageCode.BG:      _currentTranslationButton.Image = Properties.Resources.Bulgaria;
                                            break;
                case eLanguageCode.BS:      _currentTranslationButton.Image = Properties.Resources.BosniaAndHerzegovina;
                                            break;
                case eLanguageCode.HR:      _currentTranslationButton.Image = Properties.Resources.Croatia;
                                            break;
                case eLanguageCode.HU:      _currentTranslationButton.Image = Properties.Resources.Hungary;
                                            break;
                case eLanguageCode.RO:      _currentTranslationButton.Image = Properties.Resources.Romania;
                                            break;
                case eLanguageCode.SR:      _currentTranslationButton.Image = Properties.Resources.Serbia;
                                            break;
                case eLanguageCode.SK:      _currentTranslationButton.Image = Properties.Resources.Slovakia;
                                            break;
                case eLanguageCode.SL:      _currentTranslationButton.Image = Properties.Resources.Slovenia;
                                            break;                  
                case eLanguageCode.UK:      _currentTranslationButton.Image = Properties.Resources.Ukraine;
                                            break;
                default:                    return;
            }
        }
        #endregion Ribbon

        #region SplitContainerEvents
        void OnSplitContainerDoubleClick(object sender, EventArgs e)
        {
            // Passes the negated collapsed state of Panel2 to ShowOrHideContextNavigation.
            ShowOrHideContextNavigation(!scMain.Panel2Collapsed);
        }
        #endregion
    }
}
