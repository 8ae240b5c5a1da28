// The half of the job-related article sets import dialog that Module1 (ImportLocalSourcing) and the
// designer call: the constructor, the choice of the file (whose article set's code and description
// are shown), and OK, which imports the set, replacing the existing one or deleting it first.
// Reading and importing the file is the native kernel's work (Module1); isImportOK reports 1 after
// an import.
using System;
using System.IO;
using System.Windows.Forms;

namespace Ccs
{
    public partial class Dlg_WF_LocalSourcingImport
    {
        public Dlg_WF_LocalSourcingImport()
        {
            InitializeComponent();
            ControlTextTranslation();
            ToolTipTextTranslation();
            BTN_OK.Enabled = false;
        }

        private void BTN_SelectFilePath_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog { Filter = "*.*|*.*", FileName = TXT_FilePath.Text })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                TXT_FilePath.Text = dlg.FileName;
                TXT_IDCode_Value.Text = Module1.LocalSourcingFileCode(dlg.FileName) ?? "";
                TXT_Description_Value.Text = Module1.LocalSourcingFileDescription(dlg.FileName) ?? "";
                BTN_OK.Enabled = File.Exists(dlg.FileName);
            }
        }

        private void BTN_OK_Click(object sender, EventArgs e)
        {
            if (!File.Exists(TXT_FilePath.Text))
                return;
            Cursor = Cursors.WaitCursor;
            m_bImportOK = Module1.ImportLocalSourcingFile(TXT_FilePath.Text, RAD_DeleteReplace.Checked) ? 1 : 0;
            Cursor = Cursors.Default;
            if (m_bImportOK != 0)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }
    }
}
