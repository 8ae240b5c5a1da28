/*
 * A modal window asks for a date that is not in the future. Its captions are dependency
 * properties, filled from localization when the window is built, and the picker starts at now. A
 * selection handler pulls any future or cleared date back to now. Validate and Cancel set
 * DialogResult and close the window. Callers then read SelectedDate, or TimeLapse for the whole
 * days between now and that date.
 */
namespace Presentation.WPF
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using Kernel.dotnet;
    using System.Windows.Media.Animation;

    public partial class Dlg_WPF_DatePicker : Window
    {
        /// <summary>
        /// The four string properties hold the window's texts. As dependency properties they can be
        /// bound from markup, and TranslateControls assigns all of them.
        /// </summary>
        public static readonly DependencyProperty TitleWindowProperty =
           DependencyProperty.Register("TitleWindow", typeof(string), typeof(Dlg_WPF_DatePicker));
        public static readonly DependencyProperty CaptionProperty =
          DependencyProperty.Register("Caption", typeof(string), typeof(Dlg_WPF_DatePicker));
        public static readonly DependencyProperty ValidateProperty =
          DependencyProperty.Register("ValidateCaption", typeof(string), typeof(Dlg_WPF_DatePicker));
        public static readonly DependencyProperty CancelProperty =
         DependencyProperty.Register("CancelCaption", typeof(string), typeof(Dlg_WPF_DatePicker));
        public static readonly DependencyProperty DateProperty =
          DependencyProperty.Register("DateCaption", typeof(DateTime), typeof(Dlg_WPF_DatePicker));
        
        public string TitleWindow
        {
            get { return (string)GetValue(TitleWindowProperty); }
            set { SetValue(TitleWindowProperty, value); }
        }
        public string Caption
        {
            get { return (string)GetValue(CaptionProperty); }
            set { SetValue(CaptionProperty, value); }
        }
        public string ValidateCaption
        {
            get { return (string)GetValue(ValidateProperty); }
            set { SetValue(ValidateProperty, value); }
        }
        public string CancelCaption
        {
            get { return (string)GetValue(CancelProperty); }
            set { SetValue(CancelProperty, value); }
        }
        /// <summary>
        /// Counts whole elapsed days, and TimeSpan.Days truncates: a date 3 days and 20 hours ago
        /// gives 3, and a date earlier today gives 0.
        /// </summary>
        public int TimeLapse
        {
            // SelectedDate is never null here, since a cleared picker is reset to now.
            get { return (DateTime.Now - dateTimePicker.SelectedDate.Value).Days; }
            private set { }
        }

        public DateTime SelectedDate
        {
            get { return dateTimePicker.SelectedDate.Value; }
            private set { }
        }
        
        public Dlg_WPF_DatePicker()
        {
            InitializeComponent();
            TranslateControls();

            // Starting at now gives SelectedDate and TimeLapse a value even if the user never
            // touches the picker. The change handler accepts it, because the moment it compares
            // against is later.
            dateTimePicker.SelectedDate = DateTime.Now;
        }
       
        private void TranslateControls()
        {
            // Every caption is read from the PICK_DATE section by its index, and each call also
            // passes an underscore-prefixed English text.
            HN_Localization localizer = new HN_Localization("PICK_DATE");

            TitleWindow = localizer.Translate(0, "__Pick a date");
            Caption = localizer.Translate(1, "__Please pick a date");
            ValidateCaption = localizer.Translate(2, "__Validate");
            CancelCaption = localizer.Translate(3, "__Cancel");
        }
        private void buttonValidate_Click(object sender, RoutedEventArgs e)
        {
            // On a window shown with ShowDialog, setting DialogResult ends the modal loop and
            // makes ShowDialog return this value. Cancel does the same with false.
            DialogResult = true;
            this.Close();
        }

        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            this.Close();
        }

        /// <summary>
        /// Any date later than now, or a cleared date, is replaced by now, so the dialog never returns a future date;
        /// setting it raises this handler again, which then changes nothing.
        /// </summary>
        private void dateTimePicker_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            if (dateTimePicker.SelectedDate == null || dateTimePicker.SelectedDate > DateTime.Now)
            {
                dateTimePicker.SelectedDate = DateTime.Now;
            }
        }
    }
}
