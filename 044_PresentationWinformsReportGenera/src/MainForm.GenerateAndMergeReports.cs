/*
 * Sets up the report form for generating or editing a report, tracks unsaved changes in the window
 * title, and merges finished reports into one output. GenerateReport and EditReport set the open
 * mode and copy/paste behaviour, then call initializeData, and show the form modally only if that
 * succeeds. SetText loads raw document bytes into Structure and can compile it and rebuild the
 * navigation tree. The static merge methods run each stored report through
 * prepareDocumentForMerge, append it as its own section in a ServerTextControl, and then save the
 * result to a file or send it to a printer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Kernel.dotnet;
using Kernel.dotnet.ReportGenerator;
using Kernel.dotnet.wrapper;
using TXTextControl;

namespace Presentation.Winforms.ReportGenerator
{
    public partial class MainForm : Office2007RibbonForm
    {
        /// <summary>
        /// Has the RunWorkerCompleted handler signature; it clears the executing flag, re-enables
        /// the form, closes the wait form and refreshes the ribbon.
        /// </summary>
        private void setupMainFormAfterExecution(object sender, RunWorkerCompletedEventArgs e)
        {
            _isExecutingReport = false;
            Enabled = true;
            WaitForm.CloseForm();
            _textControl.Select();
            UpdateRibbonControl();
        }

        public void SetText(byte[] text, bool parseAll)
        {
            // Events stay off while the text is loaded and parsed, and come back on before the
            // caret is reset.
            TextControl.DisableEvents = true;
            Structure.SetText(text);
            // Compiling and rebuilding navigation happen only when parseAll is true and ParseAll
            // reports success; otherwise the text is loaded and nothing else runs.
            if (parseAll && Structure.ParseAll(false))
            {
                CodeCompiler.CompileStructure(Structure, _errors);
                _contextTreeControl.BuildNavigation();
            }
            TextControl.DisableEvents = false;
            // Leaves an empty selection at the start of the document.
            _textControl.Selection.Start = 0;
            _textControl.Selection.Length = 0;
            _textControl.Select();
        }

        public void SetDocumentModified(bool isDirty)
        {
            // The dirty state changes only in the editor, or in the viewer when opened for
            // generation; in any other view the call leaves _isDirty and the title untouched.
            if (_currentView == eDisplayMode.Editor || (_currentView == eDisplayMode.Viewer && _openMode == eOpenMode.GENERATE))
            {
                if (isDirty)
                {
                    _isDirty = true;
                    AddAsteriskToWindowTitle();
                    return;
                }
                _isDirty = false;
                RemoveAsteriskFromWindowTitle();
            }
        }

        public string GetCurrentDescription()
        {
            // Returns null when no permanent data is loaded.
            return _permenantData?.GetDescription();
        }

        /// <summary>
        /// Generate mode adds the "Global" object and blocks copy/paste. A failed initializeData
        /// returns false without showing the form; otherwise the result is true only when the
        /// dialog closes with Yes.
        /// </summary>
        public bool GenerateReport()
        {
            AddObject("Global", new Global());
            _openMode = eOpenMode.GENERATE;
            _textControl.DisabeCopyPasteProcess = true;
            if (!initializeData(false))
                return false;

            ShowDialog();
            return DialogResult == DialogResult.Yes;
        }

        /// <summary>
        /// Edit mode allows copy/paste and passes isNew on to initializeData; no "Global" object is
        /// added here.
        /// </summary>
        public bool EditReport(bool isNew)
        {
            _openMode = eOpenMode.EDIT;
            _textControl.DisabeCopyPasteProcess = false;
            if (!initializeData(isNew))
                return false;

            ShowDialog();
            return DialogResult == DialogResult.Yes;
        }

        public static bool MergeReportsAsFile(string filePath, eExportType exportType, List<byte[]> dataFiles, eExportType dataType)
        {
            // Each report is converted to the internal Unicode format and appended starting a new
            // section. Any exception while creating or appending returns false before anything is
            // saved.
            using (ServerTextControl merged = new ServerTextControl())
            {
                try
                {
                    merged.Create();
                    for (int i = 0; i < dataFiles.Count; i++)
                    {
                        byte[] document = prepareDocumentForMerge(dataFiles[i], dataType, null);
                        merged.Append(document, BinaryStreamType.InternalUnicodeFormat, AppendSettings.StartWithNewSection);
                    }
                }
                catch (Exception)
                {
                    return false;
                }

                StreamType streamType = getTextControlStreamType(exportType);
                SaveSettings saveSettings = createSaveSettings();
                try
                {
                    // Creates the target folder when it is missing; failures here or in Save
                    // return false.
                    string directory = Path.GetDirectoryName(filePath);
                    if (!Directory.Exists(directory))
                        Directory.CreateDirectory(directory);
                    merged.Save(filePath, streamType, saveSettings);
                }
                catch (Exception)
                {
                    return false;
                }
            }
            return true;
        }

        public static bool MergeReportsToPrinter(List<byte[]> dataFiles, eExportType dataType, PrintDocument pd = null)
        {
            // With no PrintDocument supplied, the user picks a printer; cancelling the dialog
            // returns true, so it is not reported as a failure.
            if (pd == null)
            {
                PrintDialog printDialog = new PrintDialog();
                pd = new PrintDocument();
                printDialog.Document = pd;
                if (printDialog.ShowDialog() != DialogResult.OK)
                    return true;
            }

            using (ServerTextControl merged = new ServerTextControl())
            {
                PageSize pageSize = null;
                PageMargins pageMargins = null;
                try
                {
                    merged.Create();
                    for (int i = 0; i < dataFiles.Count; i++)
                    {
                        // Each document gets a fresh LoadSettings object.
                        LoadSettings loadSettings = new LoadSettings();
                        byte[] document = prepareDocumentForMerge(dataFiles[i], dataType, loadSettings);
                        merged.Append(document, BinaryStreamType.InternalUnicodeFormat, AppendSettings.StartWithNewSection);
                    }

                    void accumulatePage(LoadSettings loadSettings)
                    {
                    }
                }
                catch (Exception)
                {
                    return false;
                }

                // Page size and margins are copied onto the merged document only when they are
                // non-null.
                if (pageSize != null)
                {
                    merged.PageSize.Width = pageSize.Width;
                    merged.PageSize.Height = pageSize.Height;
                }
                if (pageMargins != null)
                {
                    merged.PageMargins.Top = pageMargins.Top;
                    merged.PageMargins.Left = pageMargins.Left;
                    merged.PageMargins.Bottom = pageMargins.Bottom;
                    merged.PageMargins.Right = pageMargins.Right;
                }
                merged.Print(pd);
            }
            return true;
        }
    }
}
