// The handlers that the batch DWG settings dialog's designer wires and that no file of the first
// commit holds: on opening it shows the DWG versions and the target folder of the kernel's export
// settings, the folder button picks the folder, and OK writes the folder back into the settings
// (the version is written as soon as it is chosen).
using System;
using System.Windows.Forms;

namespace Ccs
{
    public partial class Dlg_WF_Batch_DWG_Config
    {
        private static readonly string[] s_DwgVersions = { "R12", "R14", "2000", "2004", "2007", "2010", "2013", "2018" };

        /// <summary>The DWG versions that the export writes, their index as id.</summary>
        internal static HN_SelectItemList DwgVersions()
        {
            HN_SelectItemList list = new HN_SelectItemList();
            for (int i = 0; i < s_DwgVersions.Length; i++)
                list.Add(new HN_SelectItem(i, "AutoCAD " + s_DwgVersions[i]));
            return list;
        }

        private unsafe void Dlg_WF_Batch_DWG_Config_Load(object sender, EventArgs e)
        {
            if (m_pSIListVersions == null)
                m_pSIListVersions = DwgVersions();
            Module1.PopulateComboBoxWithSelectList(CB_DwgConfiguration, m_pSIListVersions);
            if (m_pDxfConfig != null)
            {
                if (m_pDxfConfig->phn != null)
                    Module1.SelectComboBoxItemByID(CB_DwgConfiguration, *m_pDxfConfig->phn);
                TXT_DwgPath.Text = Module1.GetDxfConfigFilesPath(m_pDxfConfig);
            }
        }

        private void BT_SelectFolder_DoClick()
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog { SelectedPath = TXT_DwgPath.Text })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    TXT_DwgPath.Text = dlg.SelectedPath;
            }
        }

        private unsafe void BT_Ok_Click(object sender, EventArgs e)
        {
            if (m_pDxfConfig != null)
                Module1.SetDxfConfigFilesPath(m_pDxfConfig, TXT_DwgPath.Text);
        }
    }
}
