/*
 * Code-behind for a grid tile that shows one construction: an image, name, ID, type, description
 * and help text. All of these are dependency properties, so the XAML and the hosting list can bind
 * to them. Setting HasToBeFlipped turns the picture upside down through a render transform.
 * Clicking the help element opens a modal help reader filled with the tile's HelpDescription.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Kernel.dotnet.ConstructionPicker;

namespace Presentation.WPF.ConstructionPicker.UserControls
{
    /// <summary>
    /// Logique d'interaction pour UC_GridConstructionItem.xaml
    /// </summary>
    public partial class UC_GridConstructionItem : UserControl
    {
        #region Dependency propertiess
        /// <summary>
        /// Dependency property for the displayed image
        /// </summary>
        public static readonly DependencyProperty ImgSourceProperty = DependencyProperty.Register("ImgSource", typeof(BitmapImage), typeof(UC_GridConstructionItem));
        /// <summary>
        /// These properties are registered without metadata, so they default to null, 0 or false
        /// and run no change callback; only HasToBeFlipped reacts in code.
        /// </summary>
        public static readonly DependencyProperty NameObjectProperty = DependencyProperty.Register("NameObject", typeof(string), typeof(UC_GridConstructionItem));
        public static readonly DependencyProperty IDObjectProperty = DependencyProperty.Register("IDObject", typeof(string), typeof(UC_GridConstructionItem));
        public static readonly DependencyProperty TypeObjectProperty = DependencyProperty.Register("TypeObject", typeof(int), typeof(UC_GridConstructionItem));
        public static readonly DependencyProperty DescriptionProperty = DependencyProperty.Register("Description", typeof(string), typeof(UC_GridConstructionItem));
        public static readonly DependencyProperty HelpDescriptionProperty = DependencyProperty.Register("HelpDescription", typeof(string), typeof(UC_GridConstructionItem));
        public static readonly DependencyProperty IsSelectedObjectProperty = DependencyProperty.Register("IsSelectedObject", typeof(bool), typeof(UC_GridConstructionItem));
        /// <summary>
        /// Because the default is false, the callback first runs only when the value actually
        /// changes to true, so a tile that is never flipped keeps its default transform.
        /// </summary>
        public static readonly DependencyProperty HasToBeFlippedProperty = DependencyProperty.Register("HasToBeFlipped", typeof(bool), typeof(UC_GridConstructionItem)
            , new FrameworkPropertyMetadata(default(bool), OnHasToBeFlippedChanged));
        #endregion

        #region Atributes
        /// <summary>
        /// Gets or Sets the displayed image. This is the dependency property.
        /// </summary>
        public BitmapImage ImgSource
        {
            get { return (BitmapImage)GetValue(ImgSourceProperty); }
            set { SetValue(ImgSourceProperty, value); }
        }
        public string NameObject
        {
            get { return (string)GetValue(NameObjectProperty); }
            set { SetValue(NameObjectProperty, value); }
        }
        public string IDObject
        {
            get { return (string)GetValue(IDObjectProperty); }
            set { SetValue(IDObjectProperty, value); }
        }
        public int TypeObject
        {
            get { return (int)GetValue(TypeObjectProperty); }
            set { SetValue(TypeObjectProperty, value); }
        }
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
        public bool IsSelectedObject
        {
            get { return (bool)GetValue(IsSelectedObjectProperty); }
            set { SetValue(IsSelectedObjectProperty, value); }
        }

        public bool HasToBeFlipped
        {
            get { return (bool)GetValue(HasToBeFlippedProperty); }
            set { SetValue(HasToBeFlippedProperty, value); }
        }
        #endregion

        public UC_GridConstructionItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A ScaleTransform of (1, -1) keeps the width and negates the height. The origin (0.5,
        /// 0.5) makes the flip happen about the picture's centre, so the picture stays in place
        /// instead of being mirrored above its top edge. Clearing the flag puts back
        /// Transform.Identity.
        /// </summary>
        private static void OnHasToBeFlippedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            UC_GridConstructionItem obj = (UC_GridConstructionItem)d;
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


        /// <summary>
        /// Mouse handler wired from the XAML; ShowDialog blocks until the help window closes.
        /// HelpDescription is copied before showing because the dialog's property raises no change
        /// notification.
        /// </summary>
        private void evOpenHelpReader(object sender, MouseButtonEventArgs e)
        {
            HN_CacheManager cacheManager = new HN_CacheManager();
            Dlg_WPF_HelpReader dlgHelpReader = new Dlg_WPF_HelpReader();
            dlgHelpReader.HelpDescription = HelpDescription;
            dlgHelpReader.ShowDialog();
        }

    }
}
