/*
 * A panel for naming a dimension style and choosing its text style, which reports every user
 * action to its host through events. Editing the name, changing the text style and clicking the
 * add button each raise their own event with the current values. An event with no subscriber is
 * simply skipped.
 */
using Presentation.Winforms.Translation;
using System.Windows;
using System.Windows.Controls;

namespace Presentation.WPF.UserControls
{
    public partial class UC_DimensionStyle : UserControl
    {
        private H_Translate translate;

        public delegate void AddNewStyle(string styleName, HDialogsDataModels.HN_TextStyleItem textStyle);
        public event AddNewStyle OnAddNewStyle;

        public delegate void ChangeStyleName(string newName);
        public event ChangeStyleName OnChangeStyleName;

        public delegate void ChangeTextStyle(string newTextStyleName);
        public event ChangeTextStyle OnChangeTextStyle;

        public UC_DimensionStyle()
        {
            InitializeComponent();
            Translate();
        }
        private void Translate()
        {
            translate = new H_Translate("GENERAL_SETTINGS");
            lb_StyleName.Content = translate.Get(5, "Style Name");
            lb_TextStyle.Content = translate.Get(6, "Text Style");
            bt_AddDimensionStyle.Content = translate.Get(7, "Add Dimension Style");
        }
        private void bt_AddDimensionStyle_Click(object sender, RoutedEventArgs e)
        {
            // Passes the current name and the selected text-style item to the host. The caller
            // decides what to do with an empty name.
            OnAddNewStyle?.Invoke(tb_StyleName.Text, (HDialogsDataModels.HN_TextStyleItem)cbx_TextStyle.SelectedItem);
        }

        private void tb_StyleName_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Raised on every text change, so subscribers see each intermediate value while the
            // user types.
            OnChangeStyleName?.Invoke(tb_StyleName.Text);
        }

        private void cbx_TextStyle_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The selection can be empty, so the event is raised only when an item is chosen, and
            // then it carries just the item's StyleName.
            if(cbx_TextStyle.SelectedItem != null)
            {
                HDialogsDataModels.HN_TextStyleItem selected = (HDialogsDataModels.HN_TextStyleItem)cbx_TextStyle.SelectedItem;
                OnChangeTextStyle?.Invoke(selected.StyleName);
            }
        }
    }
}
