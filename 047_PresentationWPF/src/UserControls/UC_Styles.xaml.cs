/*
 * Shows a tree of text styles, dimension styles and title blocks, and keeps an editor panel next
 * to it in step with the selected node. One HN_CADStyleController, created in the constructor,
 * supplies the lists that the tree nodes and the dimension editor's text-style combo box display.
 * The two editor controls raise events as the user types or picks values. The handlers here write
 * those values into whichever style item is selected in the tree, or, for the add events, check
 * the input, create a new style and select it. SaveToUserConfiguration stores both the title
 * blocks and the controller's styles.
 */
using HDialogControllers;
using HDialogsDataModels;
using Presentation.Winforms.Translation;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Presentation.WPF.UserControls
{
    /// <summary>
    /// Interaction logic for UC_Styles.xaml
    /// </summary>
    public partial class UC_Styles : UserControl
    {
        /// <summary>
        /// The only controller this control uses; the tree nodes, the dimension editor's combo box
        /// and the add, find, delete and save calls all go through it.
        /// </summary>
        HN_CADStyleController _cadStyleController;
        private H_Translate translate;
        public UC_Styles()
        {
            InitializeComponent();
            _cadStyleController = new HN_CADStyleController();
            _cadStyleController.BindStyleLists();
            textStyles.ItemsSource = _cadStyleController.GetTextStyleList();
            // DisplayMemberPath makes each entry show its StyleName property instead of its
            // ToString result.
            textStyles.DisplayMemberPath = "StyleName";
            dimensionStyles.ItemsSource = _cadStyleController.GetDimensionStyleList();
            dimensionStyles.DisplayMemberPath = "StyleName";
            // The dimension editor picks its text style from the controller's text-style list,
            // also shown by StyleName.
            _dimensionStyleControl.cbx_TextStyle.ItemsSource = _cadStyleController.GetTextStyleList();
            _dimensionStyleControl.cbx_TextStyle.DisplayMemberPath = "StyleName";
            // Eventhandlers
            _textStyleControl.OnAddNewStyle += _textStyleControl_OnAddNewStyle;
            // Each change handler acts only when the tree's selected item has the matching type,
            // so editing while a header node or the other kind of style is selected changes
            // nothing.
            _textStyleControl.OnChangeStyleName += _textStyleControl_OnChangeStyleName;
            _textStyleControl.OnChangeFontName += _textStyleControl_OnChangeFontName;
            _textStyleControl.OnChangeFontSize += _textStyleControl_OnChangeFontSize;

            _dimensionStyleControl.OnAddNewStyle += _dimensionStyleControl_OnAddNewStyle;
            _dimensionStyleControl.OnChangeStyleName += _dimensionStyleControl_OnChangeStyleName;
            _dimensionStyleControl.OnChangeTextStyle += _dimensionStyleControl_OnChangeTextStyle;
            // Translate runs after InitializeComponent, because the named header elements it sets
            // exist only from then on.
            Translate();
        }

        private void Translate()
        {
            // The section name picks the translation group, and each Get call pairs a numeric key
            // with an English header text.
            translate = new H_Translate("GENERAL_SETTINGS");
            dimensionStyles.Header = translate.Get(18, "Dimension Styles");
            textStyles.Header = translate.Get(19, "Text Styles");
            titleBlocks.Header = translate.Get(20, "Title Blocks");
            gb_Style.Header= translate.Get(20, "Title Blocks");
        }

        /// <summary>
        /// The new text style is looked up by name in the controller, so the dimension style keeps
        /// the controller's own HN_TextStyleItem and not a copy.
        /// </summary>
        private void _dimensionStyleControl_OnChangeTextStyle(string newTextStyleName)
        {
            if (treeViewStyles.SelectedItem is HN_DimensionStyleItem)
            {
                HN_DimensionStyleItem selectedItem = (HN_DimensionStyleItem)treeViewStyles.SelectedItem;
                selectedItem.TextStyle = _cadStyleController.FindTextStyleItemByName(newTextStyleName);
            }
        }
        private void _dimensionStyleControl_OnChangeStyleName(string newName)
        {
            if (treeViewStyles.SelectedItem is HN_DimensionStyleItem)
            {
                HN_DimensionStyleItem selectedItem = (HN_DimensionStyleItem)treeViewStyles.SelectedItem;
                selectedItem.StyleName = newName;
            }
        }

        private void _textStyleControl_OnChangeFontSize(int newFontSize)
        {
            if (treeViewStyles.SelectedItem is HN_TextStyleItem)
            {
                HN_TextStyleItem selectedItem = (HN_TextStyleItem)treeViewStyles.SelectedItem;
                selectedItem.Size = newFontSize;
            }
        }

        private void _textStyleControl_OnChangeFontName(string newFontName)
        {
            if (treeViewStyles.SelectedItem is HN_TextStyleItem)
            {
                HN_TextStyleItem selectedItem = (HN_TextStyleItem)treeViewStyles.SelectedItem;
                selectedItem.FontName = newFontName;
            }
        }

        private void _textStyleControl_OnChangeStyleName(string newName)
        {
            if (treeViewStyles.SelectedItem is HN_TextStyleItem)
            {
                HN_TextStyleItem selectedItem = (HN_TextStyleItem)treeViewStyles.SelectedItem;
                selectedItem.StyleName = _textStyleControl.tb_StyleName.Text;
            }
        }

        /// <summary>
        /// The checks run in order: existing name, then empty name, then missing text style. The
        /// first one that fails shows a message and nothing is added. Only the text style's
        /// StyleName reaches the controller.
        /// </summary>
        private void _dimensionStyleControl_OnAddNewStyle(string styleName, HN_TextStyleItem textStyle)
        {
            if (_cadStyleController.CheckIfDimensionStyleExistsByName(styleName))
            {
                MessageBox.Show(styleName + " style already exists");
                return;
            }
            if (styleName == "")
            {
                MessageBox.Show("You have to set style name");
                return;
            }
            if (textStyle == null)
            {
                MessageBox.Show("You have to set text style");
                return;
            }
            _cadStyleController.AddNewDimensionStyle(styleName, textStyle.StyleName);
            // The new item is found by name and selected under the dimension-styles node, so the
            // editor switches to showing it.
            SelectTreeViewItem(dimensionStyles, _cadStyleController.FindDimensionStyleItemByName(styleName));
        }

        /// <summary>
        /// These are the same checks as for dimension styles, without the text-style test.
        /// UC_TextStyle raises this event only with a numeric size and a selected font.
        /// </summary>
        private void _textStyleControl_OnAddNewStyle(string styleName, int fontSize, string fontName)
        {
            if (_cadStyleController.CheckIfTextStyleExistsByName(styleName))
            {
                MessageBox.Show(styleName + " style already exists");
                return;
            }
            if(styleName=="")
            {
                MessageBox.Show("You have to set style name");
                return;
            }
            _cadStyleController.AddNewTextStyle(styleName, fontSize, fontName);
            SelectTreeViewItem(textStyles, _cadStyleController.FindTextStyleItemByName(styleName));
        }


        #region selection
        /// <summary>
        /// This is a depth-first search. It first asks item's generator for a container of select,
        /// then recurses into the container of each child. ContainerFromItem can return null for
        /// items with no generated container, and those branches give false through the null check
        /// at the top. For example, a style directly under textStyles is found at the first level
        /// and the method returns true.
        /// </summary>
        public bool SelectTreeViewItem(TreeViewItem item, object select)
        {
            if (item == null)
                return false;

            var childNode = item.ItemContainerGenerator.ContainerFromItem(select) as TreeViewItem;
            if (childNode != null)
            {
                childNode.IsSelected = true;
                return true;
            }
            else
            {
                foreach (var child in item.Items)
                {
                    bool found = SelectTreeViewItem(item.ItemContainerGenerator.ContainerFromItem(child) as TreeViewItem, select);
                    if (found) return true;
                }
                return false;
            }
        }
        private void HideAllControls()
        {
            _titleBlocksControl.Visibility = Visibility.Hidden;
            _dimensionStyleControl.Visibility = Visibility.Hidden;
            _textStyleControl.Visibility = Visibility.Hidden;
        }
        private void textStyles_Selected(object sender, RoutedEventArgs e)
        {
            // Only the text editor gets height 220. The other two are set to 0 as well as hidden,
            // because Hidden alone still keeps their layout space.
            _textStyleControl.Height = 220;
            _titleBlocksControl.Height = 0;
            _dimensionStyleControl.Height = 0;
            _titleBlocksControl.Visibility = Visibility.Hidden;
            _dimensionStyleControl.Visibility = Visibility.Hidden;
            _textStyleControl.Visibility = Visibility.Visible;
        }
        private void dimensionStyles_Selected(object sender, RoutedEventArgs e)
        {
            _dimensionStyleControl.Height = 220;
            _titleBlocksControl.Height = 0;
            _textStyleControl.Height = 0;
            _titleBlocksControl.Visibility = Visibility.Hidden;
            _textStyleControl.Visibility = Visibility.Hidden;
            _dimensionStyleControl.Visibility = Visibility.Visible;
        }
        private void titleBlocks_Selected(object sender, RoutedEventArgs e)
        {
            _titleBlocksControl.Height = 220;
            _textStyleControl.Height = 0;
            _dimensionStyleControl.Height = 0;
            _textStyleControl.Visibility = Visibility.Hidden;
            _dimensionStyleControl.Visibility = Visibility.Hidden;
            _titleBlocksControl.Visibility = Visibility.Visible;
        }
        #endregion

        
        /// <summary>
        /// The Remove context menu from the tree's resources is attached first and cleared again in
        /// the else branch, so it is offered only on style items. Selecting a style fills the
        /// matching editor and hides its Add button, so later edits change that item through the
        /// change events.
        /// </summary>
        private void treeViewStyles_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            treeViewStyles.ContextMenu = treeViewStyles.Resources["Remove"] as ContextMenu;
            if (treeViewStyles.SelectedItem is HN_TextStyleItem)
            {
                _textStyleControl.bt_AddTextStyle.Visibility = Visibility.Hidden;
                HN_TextStyleItem selectedItem = (HN_TextStyleItem)treeViewStyles.SelectedItem;
                // Setting the editor fields raises their change events, which write the same
                // values back to the item that was just selected.
                _textStyleControl.tb_StyleName.Text = selectedItem.StyleName;
                _textStyleControl.tb_FontSize.Text = selectedItem.Size.ToString();
                _textStyleControl.cbx_FontName.SelectedItem = GetFontByName(selectedItem.FontName);
                gb_Style.Header = "Text Styles";
            }
            else if (treeViewStyles.SelectedItem is HN_DimensionStyleItem)
            {
                _dimensionStyleControl.bt_AddDimensionStyle.Visibility = Visibility.Hidden;
                HN_DimensionStyleItem selectedItem = (HN_DimensionStyleItem)treeViewStyles.SelectedItem;
                _dimensionStyleControl.tb_StyleName.Text = selectedItem.StyleName;
                // This reads selectedItem.TextStyle.StyleName, so it requires the dimension style
                // to have a text style. The lookup picks the matching entry from the controller's
                // list.
                _dimensionStyleControl.cbx_TextStyle.SelectedItem = _cadStyleController.FindTextStyleItemByName(selectedItem.TextStyle.StyleName);
                gb_Style.Header = "Dimension Styles";
            }
            else 
            {
                // Here the selection is a header TreeViewItem or null. Both editors go back to
                // defaults: an empty name, size 15, Arial, and the first text style.
                treeViewStyles.ContextMenu = null;
                _textStyleControl.tb_StyleName.Text = "";
                _textStyleControl.tb_FontSize.Text = "15";
                _textStyleControl.cbx_FontName.SelectedItem = GetFontByName("Arial");
                _dimensionStyleControl.tb_StyleName.Text = "";
                _dimensionStyleControl.cbx_TextStyle.SelectedIndex = 0;
                _textStyleControl.bt_AddTextStyle.Visibility = Visibility.Visible;
                _dimensionStyleControl.bt_AddDimensionStyle.Visibility = Visibility.Visible;
                // The group box takes the selected node's header. With nothing selected, ?. yields
                // null and the header is cleared.
                gb_Style.Header = (treeViewStyles.SelectedItem as TreeViewItem)?.Header;
            }
        }

        /// <summary>
        /// Compares each installed family's ToString, which is its source name, with fontName. It
        /// returns the first match, or null if none matches, and null leaves the font combo box
        /// with no selection.
        /// </summary>
        private FontFamily GetFontByName(string fontName)
        {
            foreach (var font in Fonts.SystemFontFamilies)
            {
                if (font.ToString() == fontName)
                {
                    return font;
                }
            }
            return null;
        }
        /// <summary>
        /// Removes the selected item from the controller list of its own kind. Header nodes match
        /// neither test and nothing is removed.
        /// </summary>
        private void DeleteSelectedItem_Click(object sender, RoutedEventArgs e)
        {
            if(treeViewStyles.SelectedItem is HN_TextStyleItem)
            {
                _cadStyleController.GetTextStyleList().Remove((HN_TextStyleItem)treeViewStyles.SelectedItem);
            }
            if (treeViewStyles.SelectedItem is HN_DimensionStyleItem)
            {
                _cadStyleController.GetDimensionStyleList().Remove((HN_DimensionStyleItem)treeViewStyles.SelectedItem);
            }
        }
        private void treeViewStyles_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Walks up from the element under the mouse to its TreeViewItem and focuses it. A
            // TreeViewItem selects itself on focus, so the right-clicked node is selected before
            // the context menu opens. Handled stops further handling of the press.
            TreeViewItem item = VisualUpwardSearch(e.OriginalSource as DependencyObject);
            if (item != null)
            {
                item.Focus();
                e.Handled = true;
            }
        }
        private TreeViewItem VisualUpwardSearch(DependencyObject source)
        {
            // Climbs the visual tree until it reaches a TreeViewItem or runs out of parents, then
            // returns that item or null.
            while (source != null && !(source is TreeViewItem))
                source = System.Windows.Media.VisualTreeHelper.GetParent(source);

            return source as TreeViewItem;
        }

        /// <summary>
        /// Saves the title blocks first, then the controller's style configuration.
        /// </summary>
        public void SaveToUserConfiguration()
        {
            _titleBlocksControl.SaveToUserConfiguration();
            _cadStyleController.SaveConfiguration();
        }
    }
}
