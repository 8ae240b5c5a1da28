/*
 * Dialog window that shows translated captions on its search and replace tabs and keeps the OK
 * button disabled until three combo boxes all hold text. OK closes it with a true dialog result,
 * after which DoReplace tells the caller whether the replace tab was the selected one.
 */
using System.Windows;
using System.Windows.Controls;
using Kernel.dotnet.Translation;
using Presentation.Winforms.Translation;

namespace Presentation.WPF.SearchAndReplace
{
    /// <summary>
    /// Interaction logic for SearchAndReplace.xaml
    /// </summary>
    public partial class SearchAndReplace : Window
    {
        public SearchAndReplace()
        {
            InitializeComponent();
            this.Translate();
        }
        
        private void Translate()
        {
            // Each caption is read from trans by a number and a string; the search and replace
            // tabs have twin controls, so one chained assignment gives both the same text.
            H_Translate trans = new H_Translate("SEARCH_REPLACE");
            this.Title = trans.Get(1, "__Search and replace");
            this.TabSearch.Header = trans.Get(5, "__Search");
            this.TabReplace.Header = trans.Get(6, "__Replace");
            this.cb_match_case.Content = this.rcb_match_case.Content = trans.Get(7, "__Match case");
            this.label.Content = this.rlabel.Content = trans.Get(8, "__Look in");
            this.label1.Content = this.rlabel1.Content = trans.Get(9, "__Tab result");
            this.cb_match_whole_word.Content = this.rcb_match_whole_word.Content = trans.Get(12, "__Match whole word");
            this.cb_use_regular_expression.Content = this.rcb_use_regular_expression.Content = trans.Get(13, "__Use regular expressions");
            bt_ok.Content = trans.Get(10, "__OK");
            bt_cancel.Content = trans.Get(11, "__Cancel");
        }

        public bool DoReplace()
        {
            // True only when the selected tab is the replace tab.
            return (this.tabControl.SelectedItem as TabItem).Equals(TabReplace);
        }

        private void bt_ok_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        private void comboBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // All three boxes are rechecked whichever one raised the event, and a box holding only
            // spaces still counts as filled.
            this.bt_ok.IsEnabled = comboBox.Text != null && comboBox.Text != ""
                && comboBox1.Text != null && comboBox1.Text != ""
                && comboBox2.Text != null && comboBox2.Text != "";
        }
    }
}
