// Stand-in for DevComponents.WpfRibbon (DotNetBar for WPF, ribbon): the ribbon window, ribbon, tabs, bars and
// drop-down buttons that the program's XAML names, built on WPF's Window, TabControl, TabItem and ToggleButton.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;

namespace DevComponents.WpfRibbon
{
    /// <summary>A window that hosts a ribbon: a plain WPF window.</summary>
    public class RibbonWindow : Window
    {
    }

    /// <summary>The ribbon: a tab control whose tabs are <see cref="RibbonTab"/>s.</summary>
    public class Ribbon : TabControl
    {
    }

    /// <summary>One ribbon tab, holding ribbon bars side by side (the XAML children are its items).</summary>
    [ContentProperty(nameof(Items))]
    public class RibbonTab : TabItem
    {
        private readonly ItemsControl _bars;

        public RibbonTab()
        {
            var panel = new FrameworkElementFactory(typeof(StackPanel));
            panel.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
            _bars = new ItemsControl { ItemsPanel = new ItemsPanelTemplate(panel) };
            Content = _bars;
        }

        public ItemCollection Items => _bars.Items;
    }

    /// <summary>A group of ribbon buttons laid out in a row, its header below them.</summary>
    public class RibbonBar : HeaderedItemsControl
    {
        static RibbonBar()
        {
            var dock = new FrameworkElementFactory(typeof(DockPanel));
            var header = new FrameworkElementFactory(typeof(ContentPresenter));
            header.SetValue(ContentPresenter.ContentSourceProperty, "Header");
            header.SetValue(DockPanel.DockProperty, Dock.Bottom);
            header.SetValue(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Center);
            dock.AppendChild(header);
            dock.AppendChild(new FrameworkElementFactory(typeof(ItemsPresenter)));
            var border = new FrameworkElementFactory(typeof(Border));
            border.SetValue(Border.BorderThicknessProperty, new Thickness(0, 0, 1, 0));
            border.SetValue(Border.BorderBrushProperty, System.Windows.SystemColors.ControlDarkBrush);
            border.SetValue(Border.PaddingProperty, new Thickness(2));
            border.AppendChild(dock);
            TemplateProperty.OverrideMetadata(typeof(RibbonBar), new FrameworkPropertyMetadata(new ControlTemplate(typeof(RibbonBar)) { VisualTree = border }));

            var panel = new FrameworkElementFactory(typeof(StackPanel));
            panel.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
            ItemsPanelProperty.OverrideMetadata(typeof(RibbonBar), new FrameworkPropertyMetadata(new ItemsPanelTemplate(panel)));
        }
    }

    /// <summary>
    /// A ribbon button with a header. Its checked state is set by the program (a binding or a style) and never
    /// toggled by the click itself; <see cref="ButtonBase.Click"/> is raised as for any button.
    /// </summary>
    public class ButtonDropDown : ToggleButton
    {
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register(
            nameof(Header), typeof(object), typeof(ButtonDropDown),
            new FrameworkPropertyMetadata(null, (d, e) => ((ButtonDropDown)d).Content = e.NewValue));

        public object Header
        {
            get => GetValue(HeaderProperty);
            set => SetValue(HeaderProperty, value);
        }

        protected override void OnToggle()
        {
        }
    }
}
