/*
 * Defines an attached FormattedText property that lets a binding push a ready-built Inline into a
 * TextBlock, which has no bindable property for its inline content. The Span built by
 * ConverterSearchProposition is such an Inline. On every change the TextBlock's Inlines are
 * replaced, and a null value clears them.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Presentation.WPF.ConstructionPicker.Formatters
{
    class FormatterSearchProposition
    {
        //variables
        public static readonly DependencyProperty FormattedTextProperty = DependencyProperty.RegisterAttached("FormattedText",
           typeof(Inline),
           typeof(FormatterSearchProposition),
           new PropertyMetadata(null, FormattedTextPropertyChanged));

        public static void SetFormattedText(DependencyObject textBlock, Inline value)
        {
            textBlock.SetValue(FormattedTextProperty, value);
        }

        public static Inline GetFormattedText(DependencyObject textBlock)
        {
            return (Inline)textBlock.GetValue(FormattedTextProperty);
        }

        private static void FormattedTextPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var textBlock = d as TextBlock;

            if (textBlock == null)
                return;

            // Only TextBlock targets are handled; on any other element the value is stored but
            // nothing on screen changes.
            var inline = (Inline)e.NewValue;

            if (inline == null)
            {
                textBlock.Inlines.Clear();
                return;
            }
            // The new inline replaces the existing Inlines.
            textBlock.Inlines.Clear();
            textBlock.Inlines.Add(inline);
        }
    }
}
