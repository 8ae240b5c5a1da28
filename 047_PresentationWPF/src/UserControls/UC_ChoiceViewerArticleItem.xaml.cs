/*
 * Displays an article with a code, an image and a rich-text description, all held in dependency
 * properties. Setting Description runs a change callback that parses the string as RTF into the
 * rtbFlowDocument document. Left mouse clicks on the document are passed on to rtbDescription. The
 * rtbDescription handler then passes them up to the enclosing article item, so listeners higher up
 * also receive clicks made on the rich text.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Imaging;
using System.IO;
using System.Text;
using System.Windows.Input;

namespace Presentation.WPF.UserControls
{
    /// <summary>
    /// Interaction logic for UC_ChoiceViewerArticleItem.xaml
    /// </summary>
    public partial class UC_ChoiceViewerArticleItem : System.Windows.Controls.UserControl
    {
        public static readonly DependencyProperty CodeProperty =
     DependencyProperty.Register("Code", typeof(string), typeof(UC_ChoiceViewerArticleItem));


        public string Code
        {
            get { return (string)GetValue(CodeProperty); }
            set { SetValue(CodeProperty, value); }
        }

        public static readonly DependencyProperty ImageProperty =
DependencyProperty.Register("Image", typeof(object), typeof(UC_ChoiceViewerArticleItem));

        /// <summary>
        /// The registered type is object, so either a path string or a BitmapImage may be stored;
        /// reading returns its string form.
        /// </summary>
        public string Image
        {
            get { object value = GetValue(ImageProperty); return value == null ? null : value.ToString(); }
            set { SetValue(ImageProperty, value); }
        }

        /// <summary>
        /// The change callback registered here is what fills the rich-text document whenever
        /// Description is assigned.
        /// </summary>
        public static readonly DependencyProperty DescriptionProperty =
DependencyProperty.Register("Description", typeof(string), typeof(UC_ChoiceViewerArticleItem), new PropertyMetadata(evDescriptionChanged));


        public string Description
        {
            get { return (string)GetValue(DescriptionProperty); }
            set { SetValue(DescriptionProperty, value); }
        }
        public UC_ChoiceViewerArticleItem()
        {
            this.InitializeComponent();
        }


        /// <summary>
        /// Encodes the new string as UTF-8 bytes and loads them as RTF over the whole range from
        /// ContentStart to ContentEnd, replacing the current content. A null value, a target that
        /// is not this control, or text that isn't valid RTF throws inside the try, and the
        /// exception is dropped.
        /// </summary>
        public static void evDescriptionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            String stringRichText = (string)e.NewValue;
            UC_ChoiceViewerArticleItem _uC_ChoiceViewerArticleItem = d as UC_ChoiceViewerArticleItem;
            try
            {
                MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(stringRichText));
                TextRange range = new TextRange(_uC_ChoiceViewerArticleItem.rtbFlowDocument.ContentStart, _uC_ChoiceViewerArticleItem.rtbFlowDocument.ContentEnd);
                range.Load(stream, DataFormats.Rtf);
            }
            catch (Exception) { }
        }

        private void rtbDescription_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Forwards the click only when the parent is exactly a Grid and that Grid's parent is
            // exactly UC_ChoiceViewerArticleItem; derived types fail the GetType comparison. The
            // same event args are then raised on that outer control.
            if (rtbDescription.Parent != null && rtbDescription.Parent.GetType().Equals(new Grid().GetType()) &&
            ((System.Windows.Controls.Grid)rtbDescription.Parent).Parent != null && ((System.Windows.Controls.Grid)rtbDescription.Parent).Parent.GetType().Equals(new UC_ChoiceViewerArticleItem().GetType()))
            {
                ((UC_ChoiceViewerArticleItem)((System.Windows.Controls.Grid)rtbDescription.Parent).Parent).RaiseEvent(e);
            }
        }

        private void rtbFlowDocument_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Re-raises the click on rtbDescription so that its handler can pass it further up.
            rtbDescription.RaiseEvent(e);
        }
    }
}
