/*
 * Value converters for WPF bindings. One maps HN_ContentAlignment to TextAlignment and back, one
 * casts an enum to int, and one joins a List<string> into one string and splits edits back. The
 * last picks black or white text for a background brush. Each is stateless, and the one-way
 * converters throw NotSupportedException from ConvertBack.
 */
using Kernel.dotnet;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

namespace Presentation.WPF.Converters
{
    [ValueConversion(typeof(HN_ContentAlignment), typeof(TextAlignment))]
    public class AlignmentConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            //Test du type cible
            if (targetType != typeof(TextAlignment))
                throw new Exception("not adequate type");

            //Conversion
            HN_ContentAlignment dummy = (HN_ContentAlignment)value;
            // Only the four alignments are mapped; any other value, and any target type other than
            // TextAlignment, throws instead of falling back.
            if (dummy == HN_ContentAlignment.Left)
                return TextAlignment.Left;
            if (dummy == HN_ContentAlignment.Right)
                return TextAlignment.Right;
            if (dummy == HN_ContentAlignment.Center)
                return TextAlignment.Center;
            if (dummy == HN_ContentAlignment.Justify)
                return TextAlignment.Justify;
            else
                throw new Exception("unknown enum value");
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            //Test du type cible
            if (targetType != typeof(HN_ContentAlignment))
                throw new Exception("not adequate type");

            //Conversion
            TextAlignment dummy = (TextAlignment)value;
            // The inverse mapping, with the same four values and the same check, this time against
            // HN_ContentAlignment.
            if (dummy == TextAlignment.Left)
                return HN_ContentAlignment.Left;
            if (dummy == TextAlignment.Right)
                return HN_ContentAlignment.Right;
            if (dummy == TextAlignment.Center)
                return HN_ContentAlignment.Center;
            if (dummy == TextAlignment.Justify)
                return HN_ContentAlignment.Justify;
            else
                throw new Exception("unknown enum value");
        }
    }

    class ConverterEnumToInt : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Unboxes the value as int, so it works for int-backed enums and plain ints; any other
            // boxed type throws InvalidCastException.
            return (int)value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    public class ListToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string outString = "";
            // A missing or non-string parameter falls back to Environment.NewLine as the
            // separator, and a value that is not a List<string> becomes an empty string.
            string splitString = parameter as string ?? Environment.NewLine;
            if (value is List<string>)
            {
                outString = String.Join(splitString, (List<string>)value);
            }
            return outString;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            String stringValue = value as string;
            List<string> listValue = new List<string>();
            string splitString = parameter as string ?? Environment.NewLine;

            if (stringValue != null)
            {
                // Split treats each character of the separator as its own delimiter and empty
                // entries are dropped, so a trailing separator is re-added as a final empty item.
                // Example with "\r\n": "a\r\nb\r\n" splits into a, empty, b, empty, empty;
                // filtering leaves [a, b], and the trailing separator adds "", giving [a, b, ""].
                // A null or non-string value returns an empty list.
                listValue = ((String)value).Split(splitString.ToCharArray())
                                    .Where(p => !String.IsNullOrEmpty(p))
                                    .ToList();
                if (stringValue.EndsWith(splitString))
                {
                    listValue.Add(String.Empty);
                }
            }
            return listValue;
        }
    }

    class ConvertForegroundColor : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Values that are not a SolidColorBrush, including null, pass through unchanged.
            if (!(value is SolidColorBrush)) { return value; }

            // Brush does not have a channelvalue, so we cast it to a solid color brush
            SolidColorBrush scb = (SolidColorBrush)value;

            // This calculation determines the weighted luminance of the three channel values of the current color
            double col = scb.Color.ScR * 0.2126 + 0.7152 * scb.Color.ScG + 0.0722 * scb.Color.ScB;

            // ScR, ScG and ScB are linear scRGB channels weighted with the Rec. 709 luminance
            // factors, and alpha is ignored. White gives 1.0 and gets black text, while pure red
            // gives 0.2126 and gets white text. Mid-gray at sRGB 128 is about 0.22 in linear
            // terms, so it also gets white.
            if (col > 0.4)
            {
                return Brushes.Black;
            }
            else
            {
                return Brushes.White;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }


    }

}
