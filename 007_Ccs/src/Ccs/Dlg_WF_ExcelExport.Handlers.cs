// The export button of the job's Excel export dialog, which its designer wires: it asks for the
// workbook's file and writes the job's costs under the selected header, in rows or in columns as
// chosen. Writing the costs is the native kernel's work (Module1).
using System;
using System.Windows.Forms;

namespace Ccs
{
    public partial class Dlg_WF_ExcelExport
    {
        private void bExport_Click(object sender, EventArgs e)
        {
            if (m_pCurrentJob == null || lvHeaders.SelectedItems.Count == 0)
                return;
            using (SaveFileDialog dlg = new SaveFileDialog { Filter = "Excel (*.xlsx)|*.xlsx|Excel 97-2003 (*.xls)|*.xls", FileName = m_pCurrentJob.Code })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                Cursor = Cursors.WaitCursor;
                Module1.ExportJobCostsToExcel(m_pCurrentJob, lvHeaders.SelectedItems[0].Index, rbVerticalAlignment.Checked, dlg.FileName);
                Cursor = Cursors.Default;
            }
        }
    }
}
