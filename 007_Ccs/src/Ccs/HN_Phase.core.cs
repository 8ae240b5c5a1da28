using System;

namespace Ccs
{
    // The spreading of a phase over its job items (the job items of the job whose Phase is this one).
    public partial class HN_Phase
    {
        /// <summary>
        /// The phase's enforcement becomes the gap between its enforced price and its price with its
        /// spreading, and the whole is spread again over its job items.
        /// </summary>
        public unsafe void Spread_EnforcedAmount_OnJobItems()
        {
            EnforcementAmount = IsForced ? Module1.ldi(EnforcedPrice) - (Module1.ofo(GetPhaseItem()) + SpreadingAmount) : 0;
            SpreadOnJobItems();
        }

        /// <summary>
        /// Shares the phase's spreading and enforcement among its job items after their prices
        /// (unit price times quantity); each item carries its share per unit.
        /// </summary>
        public unsafe void SpreadOnJobItems()
        {
            double total = 0;
            for (int i = 0; i < m_rJobParent.JobItemList.Count; i++)
                if (m_rJobParent.JobItemList[i].TypeObject == CCS_pt_type.C_pt_item && ((HN_Item)m_rJobParent.JobItemList[i]).Phase == this)
                {
                    HN_Item item = (HN_Item)m_rJobParent.JobItemList[i];
                    total += Module1.obo(item.JobItem) * Module1.oct(item.JobItem);
                }
            double amount = SpreadingAmount + EnforcementAmount;
            for (int i = 0; i < m_rJobParent.JobItemList.Count; i++)
                if (m_rJobParent.JobItemList[i].TypeObject == CCS_pt_type.C_pt_item && ((HN_Item)m_rJobParent.JobItemList[i]).Phase == this)
                {
                    HN_Item item = (HN_Item)m_rJobParent.JobItemList[i];
                    double quantity = Module1.oct(item.JobItem);
                    item.SpreadingAmount = total != 0 && quantity != 0 ? amount * Module1.obo(item.JobItem) / total : 0;
                }
        }
    }
}
