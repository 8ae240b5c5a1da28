/*
 * Displays one category row whose action controls appear on hover, and turns each button click
 * into a bubbling routed event for a parent list to handle. Reference categories offer edit,
 * delete and save only when the current user has special rights. Two dependency properties can pin
 * the selection checkbox and the save button visible outside hover. IsSelected hooks the Delete
 * key on the parent window, so pressing that key opens the same request as the delete button.
 */
using Kernel.dotnet;
using Presentation.WPF.UserControls;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Presentation.WPF.SumList.UserControls
{
    /// <summary>
    /// Logique d'interaction pour UC_CategoryItem.xaml
    /// </summary>
    public partial class UC_CategoryItem : UserControl
    {
        public static readonly DependencyProperty CategoryNameProperty = DependencyProperty.Register(
          "CategoryName", typeof(string), typeof(UC_CategoryItem));

        public static readonly DependencyProperty DescriptionProperty = DependencyProperty.Register(
          "Description", typeof(string), typeof(UC_CategoryItem));

        public static readonly DependencyProperty IdProperty = DependencyProperty.Register(
          "Id", typeof(string), typeof(UC_CategoryItem));

        /// <summary>
        /// Each change of IsChecked, in either direction, raises SwitchSelection through
        /// evItemCheckChanged. Setting the same value again raises nothing, because WPF calls the
        /// callback only on a real change.
        /// </summary>
        public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register(
          "IsChecked", typeof(bool), typeof(UC_CategoryItem)
          , new PropertyMetadata(new PropertyChangedCallback(evItemCheckChanged)));

        public static readonly DependencyProperty IsReferenceProperty = DependencyProperty.Register(
          "IsReference", typeof(bool), typeof(UC_CategoryItem));

        /// <summary>
        /// When true, the selection checkbox stays visible without hover. The callback applies a
        /// change at once instead of waiting for the next mouse event.
        /// </summary>
        public static readonly DependencyProperty ForceSelectionVisibilityProperty = DependencyProperty.Register(
          "ForceSelectionVisibility", typeof(bool), typeof(UC_CategoryItem)
          , new PropertyMetadata(new PropertyChangedCallback(evForceCheckboxVisibilityChanged)));

        /// <summary>
        /// When true, the save button stays visible without hover, but only if the rights check in
        /// the callback allows saving.
        /// </summary>
        public static readonly DependencyProperty ForceSaveVisibilityProperty = DependencyProperty.Register(
          "ForceSaveVisibility", typeof(bool), typeof(UC_CategoryItem)
          , new PropertyMetadata(new PropertyChangedCallback(evForceSaveVisibilityChanged)));

        /// <summary>
        /// Selecting subscribes evKeyDown to the parent window's KeyDown, and deselecting removes
        /// it, so only selected items react to the Delete key.
        /// </summary>
        public static readonly DependencyProperty IsSelectedProperty = DependencyProperty.Register(
          "IsSelected", typeof(bool), typeof(UC_CategoryItem)
          , new FrameworkPropertyMetadata(new PropertyChangedCallback(OnItemSelectionChanged)));

        /// <summary>
        /// All five events bubble and carry nothing beyond their source, so handlers must read Id,
        /// CategoryName or other values from the item that raised them.
        /// </summary>
        public static readonly RoutedEvent SwitchSelectionEvent = EventManager.RegisterRoutedEvent("SwitchSelection", RoutingStrategy.Bubble
          , typeof(RoutedEventHandler), typeof(UC_CategoryItem));
        public static readonly RoutedEvent EditCategoryEvent = EventManager.RegisterRoutedEvent("EditCategory", RoutingStrategy.Bubble
          , typeof(RoutedEventHandler), typeof(UC_CategoryItem));
        public static readonly RoutedEvent DeleteCategoryEvent = EventManager.RegisterRoutedEvent("DeleteCategory", RoutingStrategy.Bubble
          , typeof(RoutedEventHandler), typeof(UC_CategoryItem));
        public static readonly RoutedEvent SaveCategoryEvent = EventManager.RegisterRoutedEvent("SaveCategory", RoutingStrategy.Bubble
          , typeof(RoutedEventHandler), typeof(UC_CategoryItem));
        public static readonly RoutedEvent PrintCategoryEvent = EventManager.RegisterRoutedEvent("PrintCategory", RoutingStrategy.Bubble
          , typeof(RoutedEventHandler), typeof(UC_CategoryItem));

        public event RoutedEventHandler SwitchSelection
        {
            add { AddHandler(SwitchSelectionEvent, value); }
            remove { RemoveHandler(SwitchSelectionEvent, value); }
        }
        public event RoutedEventHandler EditCategory
        {
            add { AddHandler(EditCategoryEvent, value); }
            remove { RemoveHandler(EditCategoryEvent, value); }
        }

        public event RoutedEventHandler DeleteCategory
        {
            add { AddHandler(DeleteCategoryEvent, value); }
            remove { RemoveHandler(DeleteCategoryEvent, value); }
        }

        public event RoutedEventHandler SaveCategory
        {
            add { AddHandler(SaveCategoryEvent, value); }
            remove { RemoveHandler(SaveCategoryEvent, value); }
        }

        public event RoutedEventHandler PrintCategory
        {
            add { AddHandler(PrintCategoryEvent, value); }
            remove { RemoveHandler(PrintCategoryEvent, value); }
        }

        public string CategoryName
        {
            get { return (string)GetValue(CategoryNameProperty); }
            set { SetValue(CategoryNameProperty, value); }
        }

        public string Description
        {
            get { return (string)GetValue(DescriptionProperty); }
            set { SetValue(DescriptionProperty, value); }
        }

        public string Id
        {
            get { return (string)GetValue(IdProperty); }
            set { SetValue(IdProperty, value); }
        }

        public bool IsChecked
        {
            get { return (bool)GetValue(IsCheckedProperty); }
            set { SetValue(IsCheckedProperty, value); }
        }

        public bool IsReference
        {
            get { return (bool)GetValue(IsReferenceProperty); }
            set { SetValue(IsReferenceProperty, value); }
        }

        public bool ForceSelectionVisibility
        {
            get { return (bool)GetValue(ForceSelectionVisibilityProperty); }
            set { SetValue(ForceSelectionVisibilityProperty, value); }
        }

        public bool ForceSaveVisibility
        {
            get { return (bool)GetValue(ForceSaveVisibilityProperty); }
            set { SetValue(ForceSaveVisibilityProperty, value); }
        }

        /// <summary>
        /// Tracks hover so the force-visibility callbacks can restore the right state when a force
        /// flag is turned off.
        /// </summary>
        private bool _isMouseOver = false;
        /// <summary>
        /// Read once in the constructor, so later changes to the user configuration are not seen by
        /// this instance.
        /// </summary>
        private bool _hasSpecialRights;

        public UC_CategoryItem()
        {
            _hasSpecialRights = HN_UserConfiguration.GetInstance().HasSpecialRights();
            InitializeComponent();
            // This must run after InitializeComponent, because it uses the named controls that
            // loading the XAML creates.
            HideControls();
        }

        private void evMouseEntered(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Edit, delete and save are offered unless the item is a reference and the user lacks
            // special rights. For example, IsReference true with no rights shows only the checkbox
            // and the print button.
            bool canEditOrDelete = !IsReference || _hasSpecialRights;
            _isMouseOver = true;
            cbSelected.Visibility = Visibility.Visible;
            EditButton.Visibility = canEditOrDelete ? Visibility.Visible : Visibility.Collapsed;
            DeleteButton.Visibility = canEditOrDelete ? Visibility.Visible : Visibility.Collapsed;
            SaveButton.Visibility = canEditOrDelete ? Visibility.Visible : Visibility.Collapsed;
            PrintButton.Visibility = Visibility.Visible;
        }

        private void evMouseLeft(object sender, System.Windows.Input.MouseEventArgs e)
        {
            _isMouseOver = false;
            HideControls();
        }

        /// <summary>
        /// Hidden keeps the checkbox's layout space, so the row does not shift on hover, while the
        /// buttons collapse. The checkbox and the save button are left as they are when their force
        /// flag is set.
        /// </summary>
        private void HideControls()
        {
            if (!ForceSelectionVisibility)
            {
                cbSelected.Visibility = Visibility.Hidden;
            }
            if (!ForceSaveVisibility)
            {
                SaveButton.Visibility = Visibility.Collapsed;
            }
            EditButton.Visibility = Visibility.Collapsed;
            DeleteButton.Visibility = Visibility.Collapsed;
            PrintButton.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// The args carry no checked value, so handlers read IsChecked from the source item.
        /// </summary>
        private static void evItemCheckChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            RoutedEventArgs newCategoryItemArgs = new RoutedEventArgs(SwitchSelectionEvent);

            UC_CategoryItem CatItem = (UC_CategoryItem)d;
            CatItem.RaiseEvent(newCategoryItemArgs);
        }

        private static void evForceCheckboxVisibilityChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            UC_CategoryItem catItem = (UC_CategoryItem)d;
            if (catItem.ForceSelectionVisibility)
            {
                catItem.cbSelected.Visibility = Visibility.Visible;
                return;
            }
            // With the flag cleared, visibility falls back to the hover state, so clearing it
            // while the mouse is over the row leaves the checkbox shown.
            catItem.cbSelected.Visibility = catItem._isMouseOver ? Visibility.Visible : Visibility.Hidden;
        }

        private static void evForceSaveVisibilityChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            UC_CategoryItem catItem = (UC_CategoryItem)d;
            // Even when forced, the save button stays hidden for a reference item without special
            // rights. Here it hides with Hidden, not Collapsed as in HideControls, so the button
            // keeps its layout space.
            bool canSave = !catItem.IsReference || catItem._hasSpecialRights;
            if (catItem.ForceSaveVisibility)
            {
                catItem.SaveButton.Visibility = canSave ? Visibility.Visible : Visibility.Hidden;
                return;
            }
            catItem.SaveButton.Visibility = (catItem._isMouseOver && canSave) ? Visibility.Visible : Visibility.Hidden;
        }

        private void evEditCategory(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEditArgs = new RoutedEventArgs(EditCategoryEvent);
            RaiseEvent(newEditArgs);
        }

        /// <summary>
        /// The delete button only opens the request on ucide. DeleteCategory is raised separately,
        /// by evConfirmDeleteCategory.
        /// </summary>
        private void evDeleteCategory(object sender, RoutedEventArgs e)
        {
            DeleteItem();
        }

        private void evConfirmDeleteCategory(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newDeleteArgs = new RoutedEventArgs(DeleteCategoryEvent);
            RaiseEvent(newDeleteArgs);
        }

        private void evSaveCategory(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newSaveArgs = new RoutedEventArgs(SaveCategoryEvent);
            RaiseEvent(newSaveArgs);
        }

        private void evPrintCategory(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newPrintArgs = new RoutedEventArgs(PrintCategoryEvent);
            RaiseEvent(newPrintArgs);
        }

        public bool IsSelected
        {
            get { return (bool)GetValue(IsSelectedProperty); }
            set { SetValue(IsSelectedProperty, value); }
        }

        /// <summary>
        /// Shared by the delete button and the Delete key, and neither path raises DeleteCategory
        /// directly.
        /// </summary>
        public void DeleteItem()
        {
            ucide.OpenRequest();
        }

        private static void OnItemSelectionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            UC_CategoryItem item = d as UC_CategoryItem;
            Window parentWindow = Window.GetWindow(item);
            // An item that is not yet in a window gets no key hook, so a selection set before the
            // item is attached is never wired to the Delete key.
            if (parentWindow == null)
            {
                return;
            }
            if (!item.IsSelected)
            {
                // Deselecting also closes ucide's container, so whatever DeleteItem opened does
                // not stay up on an unselected item.
                item.ucide.CloseContainer();
                parentWindow.KeyDown -= item.evKeyDown;
                return;
            }
            parentWindow.KeyDown += item.evKeyDown;
        }

        private void evKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // While the item is selected, this handler receives key presses from the whole window,
            // not only when the item has focus.
            if (e.Key == Key.Delete)
            {
                DeleteItem();
            }
        }

        /// <summary>
        /// The button stack is hidden while the panel is open and restored when it closes, so the
        /// two never show at once.
        /// </summary>
        private void evPanelClosed(object sender, RoutedEventArgs e)
        {
            spButtons.Visibility = System.Windows.Visibility.Visible;
        }

        private void evPanelOpened(object sender, RoutedEventArgs e)
        {
            spButtons.Visibility = System.Windows.Visibility.Collapsed;
        }

        /// <summary>
        /// Sets the label when the TextBlock loads, using HN_Localization.Translate with the
        /// SUM_LIST group and a numeric key, so the text follows the current localization instead
        /// of a fixed XAML string.
        /// </summary>
        private void evTbCancelLoaded(object sender, RoutedEventArgs e)
        {
            TextBlock t = sender as TextBlock;
            t.Text = HN_Localization.Translate("SUM_LIST", 14, "__Cancel");
        }

        private void evTbYesLoaded(object sender, RoutedEventArgs e)
        {
            TextBlock t = sender as TextBlock;
            t.Text = HN_Localization.Translate("SUM_LIST", 32, "__Yes");
        }
    }
}
