/*
 * Hosts two editors for one NumberFilter in a tab control: an ItemSelector bound to the filter's
 * FilterItems on the values tab, and a NumberRangeSelector on the filter tab. Changes from either
 * child, and tab switches, are forwarded through the one FilterChanged event, keeping the original
 * sender. The selected tab also serves as the filter's mode: the constructor picks the tab from
 * ValueFilterActive, and the tab handler writes it back.
 */
using System;
using System.Windows.Forms;
using FilterableGridView.Filters;
using Kernel.dotnet;
using FilterableGridView.Controls.Text;

namespace FilterableGridView.Controls.Number
{
    /// <summary>
    /// User control panel for the extended number filter.
    /// </summary>
    internal partial class NumberFilterPanel : UserControl
    {
        private readonly NumberFilter numberFilter;

        /// <summary>
        /// Builds only the translated, docked layout, with no filter and no child editors attached.
        /// </summary>
        private NumberFilterPanel()
        {
            InitializeComponent();
            TranslateControls();
            Dock = DockStyle.Fill;
        }

        private void TranslateControls()
        {
            HN_Localization locais = new("TEXT_FILTER");
            tabPageValues.Text = locais.Translate(2, "__Values");
            tabPageFilter.Text = locais.Translate(4, "__Number Filter");
        }

        /// <summary>
        /// Constructor to create the user control panel.
        /// </summary>
        /// <param name="numberFilter">The number filter object.</param>
        public NumberFilterPanel(NumberFilter numberFilter)
        {
            InitializeComponent();
            TranslateControls();
            Dock = DockStyle.Fill;

            this.numberFilter = numberFilter;

            ItemSelector itemSelector = new ItemSelector();
            itemSelector.SelectionsChanged += (sender =>
            {
                FilterChanged?.Invoke(sender);
            });
            itemSelector.DataSource = numberFilter.FilterItems;
            numberSelectorPanel.Controls.Add(itemSelector);



            NumberRangeSelector rangeSelector = new NumberRangeSelector(numberFilter);
            rangeSelector.ValueChanged += (sender =>
            {
                FilterChanged?.Invoke(sender);
            });
            filterPanel.Controls.Add(rangeSelector);

            // The designer leaves index 0 selected, so choosing the filter tab here raises
            // SelectedIndexChanged. OnSelectedTabChanged then rewrites ValueFilterActive with the
            // same value and fires FilterChanged before any subscriber can exist.
            tabControl.SelectedTab = numberFilter.ValueFilterActive ? tabPageValues : tabPageFilter;
        }

        /// <summary>
        /// Event handler to set the current active tab page value.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event data.</param>
        private void OnSelectedTabChanged(object sender, EventArgs e)
        {
            // Any tab other than the values tab means range filtering is in effect.
            numberFilter.ValueFilterActive = tabControl.SelectedTab == tabPageValues;
            FilterChanged?.Invoke(sender);
        }

        /// <summary>
        /// Raised with the child editor or the tab control as sender, not this panel.
        /// </summary>
        public event FilterChangedHandler FilterChanged;
    }
}
