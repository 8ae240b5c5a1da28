// The half of the currency choice dialog: the constructor, which builds the window and lists the
// database's currencies, and the combo handler that keeps the chosen currency's id for
// GetSelectedCurrency.
using System;

namespace Ccs
{
    public partial class Dlg_WF_CurrencyChoice
    {
        private readonly HN_SelectItemList m_Currencies = new HN_SelectItemList();

        public unsafe Dlg_WF_CurrencyChoice()
        {
            InitializeComponent();
            selectedCurrency = (DbIdHandle*)Module1.@new(64ul);
            m_Currencies.PopulateWithCurrencies();
            Module1.PopulateComboBoxWithSelectList(cb_Currency, m_Currencies);
            if (cb_Currency.Items.Count > 0)
                cb_Currency.SelectedIndex = 0;
        }

        private unsafe void cb_Currency_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cb_Currency.SelectedItem is HN_SelectItem item)
                Module1.kpn(selectedCurrency, (DbIdHandle*)item.GetDbId());
        }
    }
}
