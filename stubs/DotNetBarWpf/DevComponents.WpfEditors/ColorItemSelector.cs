// Stand-in for DevComponents.WpfEditors (DotNetBar for WPF, editors): the colour selector the program's XAML
// names, a panel of colour swatches built on WPF's WrapPanel and Border.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace DevComponents.WpfEditors
{
    /// <summary>
    /// A panel of colour swatches. Pressing the left button on a swatch makes its colour the
    /// <see cref="SelectedColor"/> before the MouseLeftButtonDown event reaches the owner's handlers.
    /// </summary>
    public class ColorItemSelector : ContentControl
    {
        private static readonly Color[] Palette =
        {
            Colors.Black, Colors.DimGray, Colors.Gray, Colors.DarkGray, Colors.LightGray, Colors.White,
            Colors.DarkRed, Colors.Red, Colors.Orange, Colors.Gold, Colors.Yellow, Colors.LightYellow,
            Colors.DarkGreen, Colors.Green, Colors.LimeGreen, Colors.LightGreen, Colors.Teal, Colors.Cyan,
            Colors.Navy, Colors.Blue, Colors.DodgerBlue, Colors.LightBlue, Colors.Purple, Colors.Magenta,
        };

        public static readonly DependencyProperty SelectedColorProperty = DependencyProperty.Register(
            nameof(SelectedColor), typeof(Color?), typeof(ColorItemSelector), new FrameworkPropertyMetadata(null));

        public Color? SelectedColor
        {
            get => (Color?)GetValue(SelectedColorProperty);
            set => SetValue(SelectedColorProperty, value);
        }

        public ColorItemSelector()
        {
            var panel = new WrapPanel { Width = 6 * 20, Background = Brushes.White };
            foreach (var color in Palette)
                panel.Children.Add(new Border
                {
                    Width = 16, Height = 16, Margin = new Thickness(2), Tag = color,
                    Background = new SolidColorBrush(color), BorderBrush = Brushes.Gray, BorderThickness = new Thickness(1),
                });
            Content = new Border { BorderBrush = Brushes.Gray, BorderThickness = new Thickness(1), Child = panel };
        }

        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            for (var element = e.OriginalSource as DependencyObject; element != null && element != this;
                 element = VisualTreeHelper.GetParent(element))
            {
                if (element is Border border && border.Tag is Color color)
                {
                    SelectedColor = color;
                    break;
                }
            }
            base.OnPreviewMouseLeftButtonDown(e);
        }
    }
}
