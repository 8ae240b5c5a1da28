// The handlers of the price and currency dialog that its designer wires: a price needs a currency,
// "init" clears the price, and a confirmed dialog writes the price and its currency into the price
// object, which is the native kernel's (Module1).
using System;

namespace Ccs
{
    public partial class Dlg_WF_PriceAndCurrency
    {
        private void cbCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            TXT_Price.Enabled = cbCurrency.SelectedIndex >= 0;
        }

        private void BTN_Init_Click(object sender, EventArgs e)
        {
            TXT_Price.SetNumericValue(0);
            cbCurrency.SelectedIndex = -1;
        }

        private unsafe void SaveControlsToObjects()
        {
            if (m_pPrice != null)
                Module1.SetPriceAndCurrency(m_pPrice, TXT_Price.GetNumericValue(), cbCurrency.SelectedItem is HN_SelectItem currency ? currency.ID : 0);
        }
    }
}
