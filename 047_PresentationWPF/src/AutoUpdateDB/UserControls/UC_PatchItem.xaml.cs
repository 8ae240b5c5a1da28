/*
 * Displays one patch entry: its name, its plain or rich-text description, its install state and
 * its progress, all held in dependency properties so the XAML can bind them. On load it chooses
 * which description control to show and loads the RTF text when there is some. A button handler
 * toggles IsDescriptionExpanded.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace Presentation.WPF.AutoUpdateDB.UserControls
{
    /// <summary>
    /// Logique d'interaction pour UC_PatchItem.xaml
    /// </summary>
    public partial class UC_PatchItem : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// These properties are registered without metadata, so unset values default to null for
        /// the strings, 0 for State and the progress ints, and false for IsDescriptionExpanded.
        /// </summary>
        public static readonly DependencyProperty PatchNameProperty    = DependencyProperty.Register("PatchName", typeof(string), typeof(UC_PatchItem));
        public static readonly DependencyProperty DescriptionProperty = DependencyProperty.Register("Description", typeof(string), typeof(UC_PatchItem));
        public static readonly DependencyProperty DescriptionRTFProperty = DependencyProperty.Register("DescriptionRTF", typeof(string), typeof(UC_PatchItem));
        public static readonly DependencyProperty StateProperty        = DependencyProperty.Register("State", typeof(int), typeof(UC_PatchItem));
        public static readonly DependencyProperty PermanentDataProperty = DependencyProperty.Register("PermanentData", typeof(string), typeof(UC_PatchItem));
        public static readonly DependencyProperty ResourceDataProperty = DependencyProperty.Register("ResourceData", typeof(string), typeof(UC_PatchItem));
        public static readonly DependencyProperty ProgressBarMaximumProperty = DependencyProperty.Register("ProgressBarMaximum", typeof(int), typeof(UC_PatchItem));
        public static readonly DependencyProperty ProgressBarCurrentProperty = DependencyProperty.Register("ProgressBarCurrent", typeof(int), typeof(UC_PatchItem));
        public static readonly DependencyProperty IsDescriptionExpandedProperty = DependencyProperty.Register("IsDescriptionExpanded", typeof(bool), typeof(UC_PatchItem));

        public UC_PatchItem()
        {
            InitializeComponent();
        }

        public string PatchName
        {
            get { return (string)GetValue(PatchNameProperty); }
            set { SetValue(PatchNameProperty, value); }
        }
        public string Description
        {
            get { return (string)GetValue(DescriptionProperty); }
            set { SetValue(DescriptionProperty, value); }
        }
        public string DescriptionRTF
        {
            get { return (string)GetValue(DescriptionRTFProperty); }
            set { SetValue(DescriptionRTFProperty, value); }
        }
        public string PermanentData
        {
            get { return (string)GetValue(PermanentDataProperty); }
            set { SetValue(PermanentDataProperty, value); }
        }
        public string ResourceData
        {
            get { return (string)GetValue(ResourceDataProperty); }
            set { SetValue(ResourceDataProperty, value); }
        }
        public int State
        {
            get { return (int)GetValue(StateProperty); }
            set { SetValue(StateProperty, value); }
        }
        public int ProgressBarMaximum
        {
            get { return (int)GetValue(ProgressBarMaximumProperty); }
            set { SetValue(ProgressBarMaximumProperty, value); }
        }
        public int ProgressBarCurrent
        {
            get { return (int)GetValue(ProgressBarCurrentProperty); }
            set { SetValue(ProgressBarCurrentProperty, value); }
        }
        public bool IsDescriptionExpanded
        {
            get { return (bool)GetValue(IsDescriptionExpandedProperty); }
            set { SetValue(IsDescriptionExpandedProperty, value); }
        }
        /// <summary>
        /// Each call flips the flag, so two clicks bring it back to its starting value.
        /// </summary>
        private void evShowHideDescription(object sender, RoutedEventArgs e)
        {
            this.IsDescriptionExpanded = !this.IsDescriptionExpanded;
        }

        /// <summary>
        /// The choice between rich and plain description reflects DescriptionRTF at the moment
        /// Loaded fires; this code does not reload a later change to it.
        /// </summary>
        private void evLoaded(object sender, RoutedEventArgs e)
        {
            if ( !String.IsNullOrEmpty( this.DescriptionRTF) )
            {
                // ASCIIEncoding.Default is the inherited Encoding.Default, so the RTF string is
                // encoded with the platform's default encoding, not strict ASCII, before being
                // read as an RTF stream.
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream(ASCIIEncoding.Default.GetBytes(this.DescriptionRTF)))
                {
                    // Loads the RTF into the control's current selection. The stream is only
                    // needed during Load, hence the using block.
                    this.tbDescriptionRTF.Selection.Load(ms, DataFormats.Rtf);
                }
                this.tbDescriptionRTF.Visibility = Visibility.Visible;
                this.tbDescription.Visibility = Visibility.Collapsed;
            }
            else
            {
                // A null or empty DescriptionRTF falls back to the plain Description control.
                this.tbDescriptionRTF.Visibility = Visibility.Collapsed;
                this.tbDescription.Visibility = Visibility.Visible;
            }

        }
    }
}
