/*
 * Shows name and value pairs in a list view, sorted by Key and filtered by the search box, with
 * optional Type and Code columns. It can also save the pairs to a semicolon-separated file. The
 * constructor binds Variables to the list and attaches the sort and the Search filter to the
 * list's default view. Typing in the search box refreshes that view. Toggling a column or resizing
 * the list recomputes the Value column width so that it takes the remaining space.
 */
using Kernel.dotnet;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.IO;
using System.Text;
using System.Collections.Generic;

namespace Presentation.WPF
{
    /// <summary>
    /// Interactie-logica voor Dlg_WPF_VariableListViewer.xaml
    /// </summary>
    public partial class Dlg_WPF_VariableListViewer : Window
    {
        /// <summary>
        /// Items added here appear in the list through the ObservableCollection's change
        /// notifications, sorted and filtered by the default view.
        /// </summary>
        public ObservableCollection<VariableItem> Variables { get; set; } = new ObservableCollection<VariableItem>();

        public Dlg_WPF_VariableListViewer()
        {
            InitializeComponent();

            lvVariables.ItemsSource = Variables;
            CollectionView view = (CollectionView)CollectionViewSource.GetDefaultView(lvVariables.ItemsSource);
            view.SortDescriptions.Add(new SortDescription("Key", ListSortDirection.Ascending));
            view.Filter = Search;
        }

        /// <summary>
        /// Matches a case-insensitive substring in Key, and also in Code when Show code is checked;
        /// an empty search text keeps every item. Searching ab matches the key TAB and, with codes
        /// shown, also an item whose Code contains AB.
        /// </summary>
        private bool Search(object item)
        {
            if (String.IsNullOrEmpty(tbSearch.Text))
            {
                return true;
            }
            else
            {
                var x = item as VariableItem;
                bool search = x.Key.IndexOf(tbSearch.Text, System.StringComparison.OrdinalIgnoreCase) >= 0;
                return cbShowCode.IsChecked == false ? search : search || x.Code.IndexOf(tbSearch.Text, System.StringComparison.OrdinalIgnoreCase) >= 0;
            }
        }

        private void evLoaded(object sender, RoutedEventArgs e)
        {
            translate();
        }

        private void translate()
        {
            var localization = new HN_Localization("VARLISTVIEW");
            Title = localization.Translate(5, "__Variables List");
            btnOK.Content = localization.Translate(1, "__OK");
            btnToFile.Content = localization.Translate(2, "__To File");
            gvcName.Header = localization.Translate(3, "__Name");
            gvcValue.Header = localization.Translate(4, "__Value");
            gvcCode.Header = localization.Translate(20, "__Code");
            gvcType.Header = localization.Translate(49, "__Type");
            cbShowType.Content = localization.Translate(50, "_Show type");
            cbShowCode.Content = localization.Translate(51, "_Show code");
            iSearch.ToolTip = localization.Translate(19, "__Search");
        }

        private void evOK(object sender, RoutedEventArgs e)
        {
            // When the window was opened with ShowDialog, setting DialogResult also closes it.
            this.DialogResult = true;
        }

        private void evToFile(object sender, RoutedEventArgs e)
        {
            var saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            saveFileDialog.Filter = "CSV Files|*.csv";

            if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                var lines = new List<string>();
                // The header row uses the localized column titles. Each further line is Key;Value,
                // with Value written through string interpolation.
                lines.Add(gvcName.Header?.ToString() + ";" + gvcValue.Header?.ToString());

                foreach (var variable in Variables)
                {
                    lines.Add($"{variable.Key};{variable.Value}");
                }

                File.WriteAllLines(saveFileDialog.FileName, lines, Encoding.Default);
            }
        }

        private void resizelvVariables()
        {
            GridView view = lvVariables.View as GridView;
            // Value gets the width left after the other columns and room for two scrollbar widths.
            // A list 800 wide, with 17-wide scrollbars, Name at 200 and Type at 100, leaves 800 -
            // 34 - 300 = 466.
            double width = lvVariables.ActualWidth - 2 * SystemParameters.VerticalScrollBarWidth;
            for (int i = 0; i < view.Columns.Count; i++)
            {
                if (view.Columns[i] != gvcValue)
                {
                    width -= view.Columns[i].ActualWidth;
                }
            }
            gvcValue.Width = width;
        }

        private void lvVariables_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            resizelvVariables();
        }

        private void cbShowType_CheckedUnchecked(object sender, RoutedEventArgs e)
        {
            // A width of 0 hides the column without removing it, and the Value column then grows
            // by the width that was freed.
            gvcType.Width = cbShowType.IsChecked == true ? 100 : 0;
            resizelvVariables();
        }

        private void cbShowCode_CheckedUnchecked(object sender, RoutedEventArgs e)
        {
            gvcCode.Width = cbShowCode.IsChecked == true ? 100 : 0;
            resizelvVariables();
        }

        private void tbSearch_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            CollectionViewSource.GetDefaultView(lvVariables.ItemsSource).Refresh();
        }

        public class VariableItem : System.IComparable<VariableItem>
        {
            public string Key { get; set; }
            public H_ValuePtr Value { get; set; }

            public string Code
            {
                // Only choice values have a code: the text of the choice's DbId. Any other type,
                // or a null Value, gives an empty string.
                get => Value?.Type == eDataType._Choice ? Value.GetChoice().DbId.AsText() : string.Empty;
            }

            public VariableItem(string key, H_ValuePtr value)
            {
                Key = key;
                Value = value;
            }

            public int CompareTo(VariableItem other)
            {
                return Key.CompareTo(other.Key);
            }
        }
    }
}
