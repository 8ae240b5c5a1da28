/*
 * Code-behind for a list row that shows one construction or container. Its name, description, help
 * text and image are bindable dependency properties, alongside IsSelected and IsContainer flags
 * the XAML can bind to. It repeats the grid tile's flip behaviour: HasToBeFlipped turns the
 * picture upside down about its centre, and clearing it turns the picture back.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Media;

namespace Presentation.WPF.ConstructionPicker.UserControls
{
    /// <summary>
    /// Logique d'interaction pour UC_ListConstructionItem.xaml
    /// </summary>
    public partial class UC_ListConstructionItem : UserControl
    {
        #region Dependency Properties
        /// <summary>
        /// IsSelected and IsContainer have no callback, so any visual effect they have comes from
        /// bindings or triggers in the XAML, not from code here.
        /// </summary>
        public static readonly DependencyProperty IsSelectedProperty = DependencyProperty.Register("IsSelected", typeof(bool), typeof(UC_ListConstructionItem));
        public static readonly DependencyProperty IsContainerProperty = DependencyProperty.Register("IsContainer", typeof(bool), typeof(UC_ListConstructionItem));
        /// <summary>
        /// Dependency property for the displayed text
        /// </summary>
        public static readonly DependencyProperty NameTextProperty = DependencyProperty.Register("NameText", typeof(string), typeof(UC_ListConstructionItem));
        public static readonly DependencyProperty DescriptionProperty = DependencyProperty.Register("Description", typeof(string), typeof(UC_ListConstructionItem));
        public static readonly DependencyProperty HelpDescriptionProperty = DependencyProperty.Register("HelpDescription", typeof(string), typeof(UC_ListConstructionItem));
        public static readonly DependencyProperty ImgPathProperty = DependencyProperty.Register("ImgPath", typeof(BitmapImage), typeof(UC_ListConstructionItem));
        public static readonly DependencyProperty HasToBeFlippedProperty = DependencyProperty.Register("HasToBeFlipped", typeof(bool), typeof(UC_ListConstructionItem)
           , new FrameworkPropertyMetadata(default(bool), OnHasToBeFlippedChanged));
        #endregion

        #region Attributs
        public bool IsSelected
        {
            get { return (bool)GetValue(IsSelectedProperty); }
            set { SetValue(IsSelectedProperty, value); }
        }
        public bool IsContainer
        {
            get { return (bool)GetValue(IsContainerProperty); }
            set { SetValue(IsContainerProperty, value); }
        }

        /// <summary>
        /// Gets or Sets the displayed text. This is the dependency property.
        /// </summary>
        public string NameText
        {
            get { return (string)GetValue(NameTextProperty); }
            set { SetValue(NameTextProperty, value); }
        }
        /// <summary>
        /// Gets or Sets the displayed text. This is the dependency property.
        /// </summary>
        public string Description
        {
            get { return (string)GetValue(DescriptionProperty); }
            set { SetValue(DescriptionProperty, value); }
        }

        public string HelpDescription
        {
            get { return (string)GetValue(HelpDescriptionProperty); }
            set { SetValue(HelpDescriptionProperty, value); }
        }

        /// <summary>
        /// ImgPath holds a loaded BitmapImage, not a file path.
        /// </summary>
        public BitmapImage ImgPath
        {
            get { return (BitmapImage)GetValue(ImgPathProperty); }
            set { SetValue(ImgPathProperty, value); }
        }

        public bool HasToBeFlipped
        {
            get { return (bool)GetValue(HasToBeFlippedProperty); }
            set { SetValue(HasToBeFlippedProperty, value); }
        }
        #endregion

        public UC_ListConstructionItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Same logic as the grid tile: scaling by (1, -1) about the centre point (0.5, 0.5) flips
        /// the picture vertically in place, and false restores Transform.Identity. As the default
        /// is false, nothing runs until the flag first becomes true.
        /// </summary>
        private static void OnHasToBeFlippedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            UC_ListConstructionItem obj = (UC_ListConstructionItem)d;
            if ((bool)e.NewValue)
            {
                ScaleTransform flipTrans = new ScaleTransform(1, -1);
                obj.constructionPicture.RenderTransformOrigin = new Point(0.5, 0.5);
                obj.constructionPicture.RenderTransform = flipTrans;
            }
            else
            {
                obj.constructionPicture.RenderTransform = Transform.Identity;
            }

        }
    }
}
