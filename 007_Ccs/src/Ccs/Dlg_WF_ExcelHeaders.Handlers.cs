// The handlers of the Excel headers dialog that its designer wires and that no file of the first
// commit holds: adding a header, showing the selected header's title and comment, and writing
// them back when their boxes are left. The headers are the native kernel's (H_ExcelHeaderList),
// reached through Module1; the list view keeps their order.
using System;
using System.Windows.Forms;

namespace Ccs
{
    public partial class Dlg_WF_ExcelHeaders
    {
        private unsafe void bAdd_Click(object sender, EventArgs e)
        {
            H_ExcelHeader* header = Module1.AddExcelHeader(m_pExcelHeaders);
            ListViewItem item = lvHeaders.Items.Add(Module1.ExcelHeaderTitle(header));
            item.SubItems.Add(Module1.ExcelHeaderUser(header));
            item.Selected = true;
            tbTitle.Focus();
        }

        private unsafe void lvHeaders_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool selected = lvHeaders.SelectedItems.Count == 1;
            m_pSelectedHeader = selected ? Module1.ExcelHeaderAt(m_pExcelHeaders, lvHeaders.SelectedItems[0].Index) : null;
            tbTitle.Text = selected ? Module1.ExcelHeaderTitle(m_pSelectedHeader) : "";
            tbComment.Text = selected ? Module1.ExcelHeaderComment(m_pSelectedHeader) : "";
            bModify.Enabled = bDelete.Enabled = tbTitle.Enabled = tbComment.Enabled = selected;
            bMoveUp.Enabled = selected && lvHeaders.SelectedItems[0].Index > 0;
            bMoveDown.Enabled = selected && lvHeaders.SelectedItems[0].Index < lvHeaders.Items.Count - 1;
        }

        private unsafe void tbTitle_Leave(object sender, EventArgs e)
        {
            if (m_pSelectedHeader != null)
                Module1.SetExcelHeaderTitle(m_pSelectedHeader, tbTitle.Text);
        }

        private unsafe void tbComment_Leave(object sender, EventArgs e)
        {
            if (m_pSelectedHeader != null)
                Module1.SetExcelHeaderComment(m_pSelectedHeader, tbComment.Text);
        }

        private void ReleaseResources()
        {
            components?.Dispose();
        }
    }
}
