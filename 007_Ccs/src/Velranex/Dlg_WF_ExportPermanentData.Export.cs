using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ccs;

namespace Velranex
{
    // The export window of permanent data (the main window's Save job with data): its construction
    // with the types to choose from, the grid of the records of the chosen type (read from the
    // kernel), the check and filter buttons, and the export of the checked records to the chosen
    // file, which the native kernel writes (as text, or as XML).
    public partial class Dlg_WF_ExportPermanentData
    {
        public Dlg_WF_ExportPermanentData(HN_Manager aManager)
        {
            m_Manager = aManager;
            m_SaveCurrentObjectType = aManager.DataTypeObjectComboIndex;
            m_Content = new List<HN_GridItem>();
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

        private void Dlg_WF_ExportPermanentData_Shown(object sender, EventArgs e)
        {
            CB_PermanentDataType.Focus();
            RefreshCounter = true;
            ApplyBtn.Focus();
        }

        private void CB_PermanentDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CB_PermanentDataType.SelectedItem is HN_SelectItem item)
            {
                m_CurrentObjectType = (CCS_pt_type)item.ID;
                UpdateGrid();
            }
        }

        /// <summary>The grid shows the records of the chosen type (only those changed since the last export when asked).</summary>
        private unsafe void UpdateGrid(bool loadUpdatedItems)
        {
            m_LoadUpdatedItems = loadUpdatedItems;
            m_dbItems = Module1.H_DbIndexTextList_ForType(m_CurrentObjectType, loadUpdatedItems);
            List<HN_GridItem> content = new List<HN_GridItem>();
            int count = m_dbItems != null ? Module1.H_DbIndexTextList_Count(m_dbItems) : 0;
            for (int i = 0; i < count; i++)
            {
                H_DbIndexText* item = Module1.H_DbIndexTextList_At(m_dbItems, i);
                if (item != null)
                    content.Add(new HN_GridItem(item));
            }
            m_Content = content;
            UpdateContent(m_Content, FinishUpdateGrid);
        }

        private void FinishSearchFile()
        {
            FinishUpdateGrid();
            ApplyBtn.Focus();
            ShowCounter();
        }

        private void SetAllChecked(bool check)
        {
            bool refresh = RefreshCounter;
            RefreshCounter = false;
            foreach (DataGridViewRow row in dataGridViewX1.Rows)
                row.Cells[0].Value = check;
            RefreshCounter = refresh;
            ShowCounter();
        }

        private void OnSelectAll(object sender, EventArgs e)
        {
            SetAllChecked(true);
        }

        private void OnDeselectAll(object sender, EventArgs e)
        {
            SetAllChecked(false);
        }

        /// <summary>The grid keeps the records whose number holds the filter text (* stands for any text).</summary>
        private void OnFilterData(object sender, EventArgs e)
        {
            string filter = tbFilter.Text.Trim();
            if (filter.Length == 0)
            {
                clearAFBtn_Click(sender, e);
                return;
            }
            string pattern = System.Text.RegularExpressions.Regex.Escape(filter);
            if (filter.Contains("*"))
                pattern = "^" + pattern.Replace("\\*", ".*") + "$";
            var regex = new System.Text.RegularExpressions.Regex(pattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            UpdateContent(m_Content.Where(item => regex.IsMatch(item.DbId ?? "")).ToList(), FinishSettingFilter);
        }

        private void clearAFBtn_Click(object sender, EventArgs e)
        {
            tbFilter.Text = "";
            UpdateContent(m_Content, FinishUpdateGrid);
        }

        private void evSaveAsXML(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "XML|*.xml", FileName = System.IO.Path.ChangeExtension(m_sFileName == "" ? "permanent" : m_sFileName, ".xml") })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                    ExportTo(dialog.FileName, true);
            }
        }

        /// <summary>The checked records go to the chosen file; without a file the user is asked for one.</summary>
        private void Export()
        {
            if (m_sFileName.Trim() == "")
            {
                BT_SearchFile_Click(this, EventArgs.Empty);
                if (m_sFileName.Trim() == "")
                    return;
            }
            ExportTo(m_sPath + m_sFileName, false);
        }

        private unsafe void ExportTo(string file, bool asXml)
        {
            List<string> ids = new List<string>();
            foreach (DataGridViewRow row in dataGridViewX1.Rows)
            {
                if (row.Cells[0].Value is bool isChecked && isChecked && row.DataBoundItem is HN_GridItem item)
                    ids.Add(item.DbId);
            }
            if (ids.Count == 0)
                return;
            if (Module1.ExportPermanentData(m_CurrentObjectType, ids.ToArray(), file, asXml) != 0)
            {
                using (HN_Translation translation = new HN_Translation("WF_LOAD_PD"))
                    MessageBox.Show(translation.Get(48, "__Export done."), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
