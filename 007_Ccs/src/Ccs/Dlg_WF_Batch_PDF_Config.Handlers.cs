// The handlers that the batch PDF settings dialog's designer wires and that no file of the first
// commit holds: on opening it translates itself and shows the target folder of the kernel's export
// settings, the path button picks the folder, and OK writes it back into the settings.
using System;
using System.Windows.Forms;

namespace Ccs
{
    public partial class Dlg_WF_Batch_PDF_Config
    {
        private unsafe void Dlg_WF_Batch_PDF_Config_Load(object sender, EventArgs e)
        {
            Translate();
            if (m_DxfConfig != null)
                TXT_FilePath.Text = Module1.GetDxfConfigFilesPath(m_DxfConfig);
        }

        private void BT_FilePath_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog { SelectedPath = TXT_FilePath.Text })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    TXT_FilePath.Text = dlg.SelectedPath;
            }
        }

        private unsafe void BT_Ok_Click(object sender, EventArgs e)
        {
            if (m_DxfConfig != null)
                Module1.SetDxfConfigFilesPath(m_DxfConfig, TXT_FilePath.Text);
        }
    }
}
