/*
 * Edits the filter of one sum list column. The constructor finds the column's attribute and reads
 * the column's distinct values from the category's rows. Merge joins these with the attribute's
 * current values into a separate list that the list box binds to. The check-all box and the order
 * combo edit that list and the selection. Only evOk writes the list, the order and both filter
 * flags into the attribute, so Cancel leaves it unchanged.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Kernel.dotnet;
using Kernel.dotnet.HN_DbManager;
using Kernel.dotnet.SumList;
using Presentation.Winforms.Translation;
using Presentation.WPF.SumList;

namespace Presentation.WPF.GridFilter.UserControls
{
    /// <summary>
    /// Filter of one sum list column: the values to keep and the sort order. The values are edited on copies;
    /// OK writes them, the order and the filter flags into the attribute, Cancel leaves it as it was.
    /// </summary>
    public partial class Dlg_WPF_FilterAttributes : Window
    {
        private readonly HN_SumListAttribute _attribute;
        private readonly List<HN_SumListValue> _values;

        public Dlg_WPF_FilterAttributes(HN_SumListManagement manager, HN_SumListCategory category, string columnName)
        {
            InitializeComponent();
            _attribute = category.getAttributeByName(columnName);

            // The category's own query is wrapped, so the values offered are those of the rows the
            // category shows.
            var distinct = Dlg_WPF_SumList.RequestSQL(SumListColumnValues.DistinctValuesSql(manager.getSQLCategoryData(category), columnName), true);
            _values = SumListColumnValues.Merge(_attribute.CurrentValues, distinct);
            lbValues.ItemsSource = _values;

            cbOrderBy.ItemsSource = new[] { eOrderBy.NONE, eOrderBy.ASC, eOrderBy.DESC };
            cbOrderBy.SelectedItem = _attribute.OrderBy;
            // An empty value list also starts with the box checked, because All is true on no
            // elements.
            cbAll.IsChecked = _values.All(v => v.IsChecked);

            HN_Localization loc = new HN_Localization("SUM_LIST");
            Title = loc.Translate(8, "__Filters") + " - " + _attribute.DisplayedName;
            H_Translate buttons = new H_Translate("GENERAL_SETTINGS");
            btnOk.Content = buttons.Get(16, "OK");
            btnCancel.Content = buttons.Get(17, "Cancel");
        }

        private void evCheckAll(object sender, RoutedEventArgs e)
        {
            // An indeterminate box (null) counts as unchecked.
            foreach (var value in _values)
                value.IsChecked = cbAll.IsChecked == true;
        }

        private void evOk(object sender, RoutedEventArgs e)
        {
            _attribute.CurrentValues = _values;
            _attribute.OrderBy = (eOrderBy)cbOrderBy.SelectedItem;
            // The flags are set even when every value stays checked.
            _attribute.HasFilters = true;
            _attribute.FiltersChanged = true;
            DialogResult = true;
        }
    }
}
