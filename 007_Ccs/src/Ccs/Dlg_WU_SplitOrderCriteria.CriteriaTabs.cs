using System;
using System.Windows.Forms;
using Velranex;

namespace Ccs
{
    // The split criteria of the kernel shown as one tab a set: the tabs are made from the sets, a
    // new set is added by the Add button, a removed set leaves the criteria, and Ok saves each set.
    public partial class Dlg_WU_SplitOrderCriteria
    {
        private unsafe void InitControlsFromObject()
        {
            CriteriaTabs.TabPages.Clear();
            if (m_SplitOrderCriteria == null)
                return;
            int count = Module1.H_SplitOrderCriteria_GetItemSetCount(m_SplitOrderCriteria);
            for (int i = 0; i < count; i++)
                AddNewCriteriaTab(Module1.H_SplitOrderCriteria_GetItemSet(m_SplitOrderCriteria, i));
            if (count == 0)
                AddNewCriteriaTab(Module1.H_SplitOrderCriteria_AddItemSet(m_SplitOrderCriteria));
        }

        public void SaveControlsToObjects()
        {
            foreach (TabPage page in CriteriaTabs.TabPages)
            {
                if (page.Controls.Count > 0 && page.Controls[0] is Dlg_WU_SplitOrderCriteriaSet set)
                    set.SaveControlsToObjects();
            }
        }

        private unsafe void BTN_Add_new_criteria_Click(object sender, EventArgs e)
        {
            if (m_SplitOrderCriteria != null)
                AddNewCriteriaTab(Module1.H_SplitOrderCriteria_AddItemSet(m_SplitOrderCriteria));
        }

        /// <summary>Takes the set out of the criteria (and frees it when asked).</summary>
        private unsafe void MSplitOrderCriteriaItemSet_Remove(H_SplitOrderCriteriaItemSet* aItemSet, bool aDelete)
        {
            if (m_SplitOrderCriteria != null)
                Module1.H_SplitOrderCriteria_RemoveItemSet(m_SplitOrderCriteria, aItemSet, aDelete);
        }
    }
}
