// The half of the ASCII export window that its designer half and the main window (Extras, export
// ASCII) call: the constructor with the manager and the permanent data types to choose from, the
// chosen type, and the export, which the native kernel writes.
using System;
using System.Windows.Forms;

namespace Ccs
{
    public partial class Dlg_WF_ExportAscii
    {
        public Dlg_WF_ExportAscii(HN_Manager aManager)
        {
            m_Manager = aManager;
            m_sPath = "";
            m_sFileName = "";
            m_SaveCurrentObjectType = aManager.DataTypeObjectComboIndex;
            InitializeComponent();
            Translate();
            HN_PermanentDataListItem types = HN_PermanentDataListItem.PermanentDataItemList;
            for (int i = 0; i < types.Count; i++)
            {
                CB_PermanentDataType.Items.Add(new HN_SelectItem((int)types.IDByIndex(i), types.TextByIndex(i)));
                if (types.IDByIndex(i) == m_SaveCurrentObjectType)
                    CB_PermanentDataType.SelectedIndex = i;
            }
        }

        private void CB_PermanentDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CB_PermanentDataType.SelectedItem is HN_SelectItem item)
                m_CurrentObjectType = (CCS_pt_type)item.ID;
        }

        /// <summary>Writes the permanent data of the chosen type to the chosen file, then closes.</summary>
        private void BT_Apply_DoClick()
        {
            if (m_sFileName.Trim() == "")
                return;
            Module1.ExportAsciiPermanentData(m_CurrentObjectType, m_sPath + m_sFileName);
            m_bRefreshBrowser = true;
            DialogResult = DialogResult.OK;
        }
    }
}
