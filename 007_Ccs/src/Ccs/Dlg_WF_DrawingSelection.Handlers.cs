// The handlers that the drawing selection dialog (print and export of the job items' drawings)
// wires. On opening it lists the drawings of the job items and restores the outputs ticked last
// time with the kernel's export settings; the start button prints and exports each ticked
// drawing; the filter shows the rows whose name holds the filter text (with * and ? as
// wildcards). Listing and writing the drawings is the native kernel's work (Module1).
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Kernel.dotnet;

namespace Ccs
{
    public partial class Dlg_WF_DrawingSelection
    {
        private HN_SelectItemList m_DwgVersions;
        private HN_SelectItemList m_DxfCodings;

        /// <summary>
        /// Translates the window first, then fills both combos, because SelectComboBoxItemByID can
        /// only pick an id that is already among a combo's items.
        /// </summary>
        private unsafe void Dlg_WF_DrawingSelection_Load(object sender, EventArgs e)
        {
            Translate();
            m_DwgVersions = Dlg_WF_Batch_DWG_Config.DwgVersions();
            m_DxfCodings = Dlg_WF_Batch_DXF_Config.TextModes();
            Module1.PopulateComboBoxWithSelectList(CB_DwgVersion, m_DwgVersions);
            Module1.PopulateComboBoxWithSelectList(CB_DxfCoding, m_DxfCodings);
            // The using block disposes the settings wrapper once the four output ticks, the DWG
            // version and the text mode have been read from it.
            using (H_DxfConfigPtr config = new H_DxfConfigPtr(Module1.DxfConfig()))
            {
                CheckGroup_Print.Checked = config.BatchPrintFlag;
                CheckGroup_DWG.Checked = config.BatchDwgFlag;
                CheckGroup_DXF.Checked = config.BatchDxfFlag;
                CheckGroup_PDF.Checked = config.BatchPdfFlag;
                Module1.SelectComboBoxItemByID(CB_DwgVersion, config.DwgVersion);
                Module1.SelectComboBoxItemByID(CB_DxfCoding, config.TextMode);
            }
            // These handlers are called directly so they run even when a restored tick left its
            // box unchanged and raised no CheckedChanged.
            CheckGroup_PDF_CheckedChanged(this, EventArgs.Empty);
            CheckGroup_DXF_CheckedChanged(this, EventArgs.Empty);
            CheckGroup_DWG_CheckedChanged(this, EventArgs.Empty);
            // With no job items the grid stays empty. Row i stands for the kernel's drawing i, and
            // BT_PrintAll_DoClick passes that row index back to Module1, so the rows must keep the
            // kernel's order.
            int count = m_pJobItems == null ? 0 : Module1.JobItemDrawingCount(m_pJobItems);
            for (int i = 0; i < count; i++)
                dgvDrawingsNames.Rows.Add(false, Module1.JobItemDrawingJobItemNumber(m_pJobItems, i), Module1.JobItemDrawingName(m_pJobItems, i));
            // Each row is added unticked, so the count of selected rows starts again at zero.
            m_NumberSelectedRows = 0;
        }

        private void BT_DWGPath_Click(object sender, EventArgs e) { PickFolder(TXT_DWGPath); }

        private void BT_DxfPath_Click(object sender, EventArgs e) { PickFolder(TXT_DxfPath); }

        private void BT_PDFPath_Click(object sender, EventArgs e) { PickFolder(TXT_PDFPath); }

        /// <summary>
        /// The browser opens on the box's current path; cancelling leaves the box as it was.
        /// </summary>
        private void PickFolder(TextBox path)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog { SelectedPath = path.Text })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    path.Text = dlg.SelectedPath;
            }
        }

        /// <summary>
        /// Prints and writes each ticked drawing into the ticked outputs; a folder that is asked
        /// for and missing is shown on its box and nothing runs.
        /// </summary>
        private unsafe void BT_PrintAll_DoClick()
        {
            // Clears the marks left by an earlier click.
            errorProvider1.Clear();
            bool valid = true;
            // Every ticked output is checked before returning, so each missing folder gets its own
            // mark, not just the first one.
            foreach (var (check, path) in new[] { (CheckGroup_DWG, TXT_DWGPath), (CheckGroup_DXF, TXT_DxfPath), (CheckGroup_PDF, TXT_PDFPath) })
            {
                if (check.Checked && !Directory.Exists(path.Text))
                {
                    errorProvider1.SetError(path, HN_Localization.Translate("WF_DRAWSEL", 36, "__The folder does not exist", new object[0]));
                    valid = false;
                }
            }
            if (!valid)
                return;
            // With nothing selected the id is 0, the first entry of each list.
            int dwgVersion = CB_DwgVersion.SelectedItem is HN_SelectItem version ? version.ID : 0;
            int dxfCoding = CB_DxfCoding.SelectedItem is HN_SelectItem coding ? coding.ID : 0;
            // The bar steps once per row, ticked or not. Rows hidden by the filter are still
            // visited and are handled when ticked.
            OpenProgressBar(dgvDrawingsNames.RowCount);
            for (int i = 0; i < dgvDrawingsNames.RowCount; i++)
            {
                DataGridViewRow row = dgvDrawingsNames.Rows[i];
                // A null or non-bool cell counts as unticked.
                if (row.Cells["ColChecked"].Value is bool ticked && ticked)
                {
                    string name = Convert.ToString(row.Cells[2].Value);
                    LabeProcessingFile.Text = name;
                    // Repaints the label at once, since the loop runs on the UI thread.
                    LabeProcessingFile.Refresh();
                    // `&&` skips the kernel call for an unticked output. `|=` keeps each result
                    // true once any drawing has succeeded for that output.
                    m_bRetPrint |= CheckGroup_Print.Checked && Module1.PrintJobItemDrawing(m_pJobItems, i);
                    m_bRetDWG |= CheckGroup_DWG.Checked && Module1.ExportJobItemDrawingDwg(m_pJobItems, i, DisplayProcessingFile(TXT_DWGPath.Text, name + ".dwg"), dwgVersion);
                    m_bRetDXF |= CheckGroup_DXF.Checked && Module1.ExportJobItemDrawingDxf(m_pJobItems, i, DisplayProcessingFile(TXT_DxfPath.Text, name + ".dxf"), dxfCoding);
                    m_bRetPDF |= CheckGroup_PDF.Checked && Module1.ExportJobItemDrawingPdf(m_pJobItems, i, DisplayProcessingFile(TXT_PDFPath.Text, name + ".pdf"));
                }
                TSB_ProgressBar.PerformStep();
            }
            LabeProcessingFile.Text = "";
            CloseProgressBar();
        }

        private void DisplayHelp()
        {
            MessageBox.Show(this, HN_Localization.Translate("WF_DRAWSEL", 37, "__Shows the drawings whose name holds the filter text; * stands for any text and ? for any character.", new object[0]),
                LabelFilter.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void ApplyFilter()
        {
            string filter = TextFilter.Text.Trim();
            // The text is escaped first, then the escaped * and ? become .* and . in the pattern.
            // The match is unanchored and ignores case, so "a?1" matches "XA71".
            Regex pattern = new Regex(Regex.Escape(filter).Replace(@"\*", ".*").Replace(@"\?", "."), RegexOptions.IgnoreCase);
            // WinForms refuses to hide the row that holds the current cell, so the current cell is
            // cleared first.
            dgvDrawingsNames.CurrentCell = null;
            foreach (DataGridViewRow row in dgvDrawingsNames.Rows)
                row.Visible = filter == "" || pattern.IsMatch(Convert.ToString(row.Cells[2].Value));
        }
    }
}
