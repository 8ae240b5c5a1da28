// The handlers that the batch DXF settings dialog's designer wires and that no file of the first
// commit holds: on opening it shows the text modes and the target folder of the kernel's export
// settings, the folder button picks the folder, and OK writes the folder back into the settings
// (the text mode is written as soon as it is chosen).
using System;
using System.Windows.Forms;

namespace Ccs
{
    public partial class Dlg_WF_Batch_DXF_Config
    {
        private unsafe void Dlg_WF_Batch_DXF_Config_Load(object sender, EventArgs e)
        {
            if (m_pSIListTextMode == null)
                m_pSIListTextMode = TextModes();
            Module1.PopulateComboBoxWithSelectList(CB_TextMode, m_pSIListTextMode);
            if (m_pDxfConfig != null)
            {
                Module1.SelectComboBoxItemByID(CB_TextMode, m_pDxfConfig->tc_Parameters.m_TextImageMode);
                TXT_DxfPath.Text = Module1.GetDxfConfigFilesPath(m_pDxfConfig);
            }
        }

        /// <summary>The DXF text modes: the texts as text, or drawn as images.</summary>
        internal static HN_SelectItemList TextModes()
        {
            HN_SelectItemList list = new HN_SelectItemList();
            using (HN_Translation hT = new HN_Translation("WF_DRAWSEL"))
            {
                list.Add(new HN_SelectItem(0, hT.Get(40, "__Text")));
                list.Add(new HN_SelectItem(1, hT.Get(41, "__Image")));
            }
            return list;
        }

        private void BT_SelectFolder_DoClick()
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog { SelectedPath = TXT_DxfPath.Text })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    TXT_DxfPath.Text = dlg.SelectedPath;
            }
        }

        private unsafe void BT_Ok_Click(object sender, EventArgs e)
        {
            if (m_pDxfConfig != null)
                Module1.SetDxfConfigFilesPath(m_pDxfConfig, TXT_DxfPath.Text);
        }
    }
}
