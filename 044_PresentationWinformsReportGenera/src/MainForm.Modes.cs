using System.Collections.Generic;
using System.IO;
using System.Text;
using DevComponents.DotNetBar;
using Kernel.dotnet;
using Kernel.dotnet.Error;
using Kernel.dotnet.ReportGenerator;
using Kernel.dotnet.wrapper;
using TXTextControl;

namespace Presentation.Winforms.ReportGenerator
{
    /// <summary>
    /// Switching between editor and viewer, the report run behind the viewer, and the helpers of
    /// the merged export.
    /// </summary>
    public partial class MainForm : Office2007RibbonForm
    {
        /// <summary>Hands an entry point (such as "Global") to the report's scripts and context fields.</summary>
        public void AddObject(string name, IEntryPoint entryPoint)
        {
            _objects[name] = entryPoint;
        }

        /// <summary>
        /// The viewer shows the generated report, the editor the template; init is true on the first
        /// switch after loading, when the text comes from the working data.
        /// </summary>
        internal void SwitchDisplayMode(eDisplayMode mode, bool init)
        {
            _currentView = mode;
            _contextTreeControl.SetDisplayMode(mode);
            if (mode == eDisplayMode.Viewer)
            {
                SetReportViewerDisplayMode(init);
            }
            else
            {
                _viewReportButton.Visible = true;
                _editReportButton.Visible = false;
                _saveDocument.Visible = true;
                pDescription.Visible = true;
                _textControl.Tables.GridLines = true;
                _textControl.EditMode = _isReadOnly ? EditMode.ReadOnly : EditMode.Edit;
                SetText(_workingWYSIWYGData.GetReportText(), true);
                if (init)
                {
                    SetDocumentModified(false);
                }
            }
            UpdateRibbonControl();
        }

        /// <summary>
        /// Runs the template text with the entry points handed in; with refreshParameters the values
        /// the user set in the parameters tree replace the template's.
        /// </summary>
        private BackgroundExecuteWorkerResult executeReport(byte[] text, M_Error errors, bool refreshParameters)
        {
            Executer executer = new Executer(text, Structure, _objects, errors);
            try
            {
                if (executer.Structure.TextControl == null)
                {
                    return new BackgroundExecuteWorkerResult(null, errors);
                }
                if (refreshParameters)
                {
                    executer.InitializeViewerParameters(_contextTreeControl.GetCurrentParameters());
                }
                WaitForm.SetReportProgresses(executer.GetReportProgress(), executer.GetSubReportProgress());
                bool executed = executer.ExecuteAll(null);
                return new BackgroundExecuteWorkerResult(executed ? executer.ExtractText() : null, errors);
            }
            finally
            {
                executer.Release();
            }
        }

        /// <summary>A report of the given type, in the internal format that Append reads.</summary>
        private static byte[] prepareDocumentForMerge(byte[] data, eExportType dataType, LoadSettings loadSettings)
        {
            using (ServerTextControl document = new ServerTextControl())
            {
                document.Create();
                switch (dataType)
                {
                    case eExportType.RTF:
                        document.Load(Encoding.UTF8.GetString(data), StringStreamType.RichTextFormat);
                        break;
                    case eExportType.WORD:
                        document.Load(data, BinaryStreamType.MSWord);
                        break;
                    case eExportType.PDF:
                        document.Load(data, BinaryStreamType.AdobePDF);
                        break;
                    default:
                        document.Load(data, BinaryStreamType.InternalUnicodeFormat);
                        break;
                }
                document.Save(out byte[] result, BinaryStreamType.InternalUnicodeFormat);
                return result;
            }
        }

        private static StreamType getTextControlStreamType(eExportType exportType)
        {
            switch (exportType)
            {
                case eExportType.PDF: return StreamType.AdobePDF;
                case eExportType.RTF: return StreamType.RichTextFormat;
                case eExportType.WORD: return StreamType.MSWord;
                default: return StreamType.InternalUnicodeFormat;
            }
        }

        private static SaveSettings createSaveSettings()
        {
            return new SaveSettings();
        }
    }
}
