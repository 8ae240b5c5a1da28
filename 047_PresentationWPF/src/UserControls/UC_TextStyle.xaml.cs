using Presentation.Winforms.Translation;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Presentation.WPF.UserControls
{
  
    public partial class UC_TextStyle : UserControl
    {
        private H_Translate translate;

        public delegate void AddNewStyle(string styleName, int fontSize, string fontName);
        public event AddNewStyle OnAddNewStyle;

        public delegate void ChangeStyleName(string newName);
        public event ChangeStyleName OnChangeStyleName;

        public delegate void ChangeFontName(string newFontName);
        public event ChangeFontName OnChangeFontName;
        public delegate void ChangeFontSize(int newFontSize);
        public event ChangeFontSize OnChangeFontSize;
        public UC_TextStyle()
        {
            InitializeComponent();
        }
        private void Translate()
        {
            translate = new H_Translate("GENERAL_SETTINGS");
            lb_FontName.Content= translate.Get(8, "Font Name");
            lb_FontSize.Content = translate.Get(9, "Font Size");
            lb_StyleName.Content = translate.Get(5, "Style Name");
            bt_AddTextStyle.Content = translate.Get(10, "Add Text Style");
        }
        private void bt_AddTextStyle_Click(object sender, RoutedEventArgs e)
        {
            // The size is parsed as a double and then truncated, so "12.7" becomes 12. Text that
            // is not a number, or no font selection, adds no style.
            if (cbx_FontName.SelectedItem == null || !double.TryParse(tb_FontSize.Text, out double fontSize))
            {
                return;
            }
            OnAddNewStyle?.Invoke(tb_StyleName.Text, (int)fontSize, cbx_FontName.SelectedItem.ToString());
        }

        private void tb_StyleName_TextChanged(object sender, TextChangedEventArgs e)
        {
            OnChangeStyleName?.Invoke(tb_StyleName.Text);
        }

        private void cbx_FontName_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedItem is null when the selection is cleared, for example when the style list
            // sets a font name that is not installed; no change is passed on then.
            if (cbx_FontName.SelectedItem == null)
            {
                return;
            }
            OnChangeFontName?.Invoke(cbx_FontName.SelectedItem.ToString());
        }

        private void tb_FontSize_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Only whole numbers are passed on. Empty or partly typed text such as "1." is
            // ignored, so the item keeps its last valid size.
            if(tb_FontSize.Text!="" && int.TryParse(tb_FontSize.Text, out int newFontSize))
            {
                OnChangeFontSize?.Invoke(newFontSize);
            }
         
        }
    }
}
