/*
 * Turns a ListViewSearchItem into a formatted Span for a search suggestion: the proposition text
 * in gray with the matched name in bold, followed by a gray description. The conversion is
 * one-way.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media;
using Presentation.WPF.ConstructionPicker.Classes;


namespace Presentation.WPF.ConstructionPicker.Converters
{
    class ConverterSearchProposition : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null value yields null, so the bound target shows nothing.
            if (value == null)
                return null;
            ListViewSearchItem item = value as ListViewSearchItem;
            Span span = new Span();
            // The match is case-insensitive, but the bold run shows NameObject's own spelling.
            // Example: proposition "Steel Beam" and name "beam" give start 6 and length 4, so
            // strStart is "Steel ". Since 6 + 4 equals the length 10, strEnd stays empty.
            int start = item.PropositionObject.ToLower().IndexOf(item.NameObject.ToLower());
            int lgth = item.NameObject.Length;
            string strStart = "";
            string strEnd = "";
            if (start != 0)
            {
                strStart = item.PropositionObject.Substring(0, start);
            }
            if ((start+lgth)!=item.PropositionObject.Length)
            {
                strEnd = item.PropositionObject.Substring(start + lgth);
            }
           
            span.Inlines.Add(new Run(strStart) {Foreground=Brushes.Gray});
            span.Inlines.Add(new Run(item.NameObject) { FontWeight = FontWeights.Bold});
            span.Inlines.Add(new Run(strEnd) { Foreground = Brushes.Gray });
            span.Inlines.Add(new Run(" - "+item.DescriptionObject) { Foreground = Brushes.Gray });
            return span;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
