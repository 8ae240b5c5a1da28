// The half of the Excel header definition dialog that the headers dialog and the designer call:
// the constructor with the header to edit and the calculation table whose cost lines (and
// discounts) can be chosen, the buttons that order and remove the chosen entries, OK which writes
// them into the header, and the release. The header, the cost lines and the discounts are the
// native kernel's, reached through Module1.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Ccs
{
    public partial class Dlg_WF_ExcelHeaderDefinition
    {
        public unsafe Dlg_WF_ExcelHeaderDefinition(H_ExcelHeader* header, H_CostList* calcTable)
        {
            InitializeComponent();
            m_excel_header = header;
            m_pCalcTable = calcTable;
            m_Discounts = new List<ListViewItem>();
            m_CalcTableParents = new List<DevComponents.AdvTree.Node>();
            m_CalcTableNodes = new List<DevComponents.AdvTree.Node>();
            Translate();
            int lines = Module1.CostListCount(calcTable);
            var byLevel = new List<DevComponents.AdvTree.Node>();
            for (int i = 0; i < lines; i++)
            {
                DevComponents.AdvTree.Node node = new DevComponents.AdvTree.Node(Module1.CostListLineText(calcTable, i)) { Tag = i };
                int level = Math.Max(0, Math.Min(Module1.CostListLineLevel(calcTable, i), byLevel.Count));
                if (level == 0)
                    m_CalcTableParents.Add(node);
                else
                    byLevel[level - 1].Nodes.Add(node);
                byLevel.RemoveRange(level, byLevel.Count - level);
                byLevel.Add(node);
                m_CalcTableNodes.Add(node);
            }
            foreach (DevComponents.AdvTree.Node node in m_CalcTableParents)
                tvCalcTable.Nodes.Add(node);
            int discounts = Module1.CostListDiscountCount(calcTable);
            for (int i = 0; i < discounts; i++)
                m_Discounts.Add(new ListViewItem(Module1.CostListDiscountText(calcTable, i)) { Tag = -1 - i });
            lvDiscounts.Items.AddRange(m_Discounts.ToArray());
            int entries = Module1.ExcelHeaderEntryCount(header);
            for (int i = 0; i < entries; i++)
            {
                int id = Module1.ExcelHeaderEntryId(header, i);
                string text = id >= 0 ? (id < m_CalcTableNodes.Count ? m_CalcTableNodes[id].Text : "") : (-1 - id < m_Discounts.Count ? m_Discounts[-1 - id].Text : "");
                lvExportEntries.Items.Add(new ListViewItem(text) { Tag = id });
            }
        }

        /// <summary>Before entries are added, the up button follows the list that is about to grow.</summary>
        private void FillAddButtonUpWithItems()
        {
            lvExportEntries_SelectedIndexChanged(this, EventArgs.Empty);
        }

        private void bRemove_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in new List<ListViewItem>(lvExportEntries.SelectedItems.Cast<ListViewItem>()))
                lvExportEntries.Items.Remove(item);
            lvExportEntries_SelectedIndexChanged(sender, e);
        }

        private void bUp_Click(object sender, EventArgs e) { MoveSelected(-1); }

        private void bDown_Click(object sender, EventArgs e) { MoveSelected(1); }

        /// <summary>Moves the selected entries one place up (-1) or down (1), keeping them selected.</summary>
        private void MoveSelected(int step)
        {
            var selected = new List<ListViewItem>(lvExportEntries.SelectedItems.Cast<ListViewItem>());
            if (selected.Count == 0 || (step < 0 && selected[0].Index == 0) || (step > 0 && selected[selected.Count - 1].Index == lvExportEntries.Items.Count - 1))
                return;
            if (step > 0)
                selected.Reverse();
            foreach (ListViewItem item in selected)
            {
                int index = item.Index + step;
                lvExportEntries.Items.Remove(item);
                lvExportEntries.Items.Insert(index, item);
                item.Selected = true;
            }
            lvExportEntries.Focus();
            lvExportEntries_SelectedIndexChanged(this, EventArgs.Empty);
        }

        /// <summary>Writes the chosen entries, in their order, into the header.</summary>
        private unsafe void bOK_Click(object sender, EventArgs e)
        {
            Module1.ClearExcelHeaderEntries(m_excel_header);
            foreach (ListViewItem item in lvExportEntries.Items)
                Module1.AddExcelHeaderEntry(m_excel_header, (int)item.Tag);
        }

        private void Destruct()
        {
            components?.Dispose();
        }
    }
}
