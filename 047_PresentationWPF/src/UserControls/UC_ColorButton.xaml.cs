/*
 * A user control that exposes an image source string, an image margin string and a button brush as
 * dependency properties, so that its XAML and parent markup can bind to them. It also turns an
 * inner click into its own bubbling ColorButtonClick routed event.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Presentation.WPF.UserControls
{
    /// <summary>
    /// Lógica de interacción para UC_ColorButton.xaml
    /// </summary>
    public partial class UC_ColorButton : UserControl
    {
        public static readonly DependencyProperty SourceProperty = DependencyProperty.Register("Source", typeof(string), typeof(UC_ColorButton));
        public static readonly DependencyProperty MarginImageProperty = DependencyProperty.Register("MarginImage", typeof(string), typeof(UC_ColorButton));
        public static readonly DependencyProperty ButtonColorProperty = DependencyProperty.Register("ButtonColor", typeof(System.Windows.Media.Brush), typeof(UC_ColorButton));

	    /// <summary>
	    /// Registered with Bubble routing, so a handler attached to any ancestor element receives
	    /// the event raised by this control.
	    /// </summary>
	    public static RoutedEvent ColorButtonClickEvent =  EventManager.RegisterRoutedEvent("ColorButtonClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(UC_ColorButton));

        public UC_ColorButton()
        {
            InitializeComponent();
        }

        public string Source
        {
            get { return (string)GetValue(SourceProperty); }
            set { SetValue(SourceProperty, value); }
        }

        public string MarginImage
        {
            get { return (string)GetValue(MarginImageProperty); }
            set { SetValue(MarginImageProperty, value); }
        }

        public System.Windows.Media.Brush ButtonColor
        {
            get { return (System.Windows.Media.Brush)GetValue(ButtonColorProperty); }
            set { SetValue(ButtonColorProperty, value); }
        }

        public event RoutedEventHandler ColorButtonClick
        {
            add { AddHandler(ColorButtonClickEvent, value); }
            remove { RemoveHandler(ColorButtonClickEvent, value); }
        }

	    /// <summary>
	    /// Raises ColorButtonClick with this control as the source, so handlers see the user
	    /// control rather than the inner element that was clicked. The incoming click is not marked
	    /// handled, so it keeps routing as well.
	    /// </summary>
	    private void ColorButton_Click(object sender, RoutedEventArgs e)
        {
            this.RaiseEvent(new RoutedEventArgs(ColorButtonClickEvent, this));
	    }
   }
}
