using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace HDrawingGeneratorContainer
{
    /// <summary>
    /// Property converter for numbers
    /// </summary>
    public class NumbersConverter : DoubleConverter
    {
        private CultureInfo ccsCulture;

        /// <summary>
        /// Conversion from string to double
        /// </summary>
        /// <param name="context"></param>
        /// <param name="culture"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {

            // The culture is cloned because a culture passed in may be read-only, and changing its
            // NumberFormat would then throw.
            ccsCulture = (CultureInfo)culture.Clone();
            // The dot is fixed as the decimal separator whatever the user's locale, so "1.5"
            // parses as 1.5 even under a comma culture.
            ccsCulture.NumberFormat.NumberDecimalSeparator = ".";
            ccsCulture.NumberFormat.NumberGroupSeparator = "";
            ccsCulture.NumberFormat.NumberDecimalDigits = 3;

            // This needs a context with a PropertyDescriptor; a null context throws here before
            // any parsing.
            var def = (DefaultValueAttribute)context.PropertyDescriptor.Attributes[typeof(DefaultValueAttribute)];

            if (value.GetType() == typeof(System.String))
            {
                // Empty text falls back to the property's DefaultValue, parsed with the same dot
                // format. Without a default, it goes to the base converter.
                if ((string)value != "")
                    return double.Parse(value.ToString(), ccsCulture);
                else if (def != null)
                    return double.Parse(def.Value.ToString(), ccsCulture);
            }

            return base.ConvertFrom(context, ccsCulture, value);
        }

        /// <summary>
        /// Convert function
        /// </summary>
        /// <param name="context">Type descriptor</param>
        /// <param name="culture">Formating settings like decimal comma</param>
        /// <param name="value">input value, should be a double</param>
        /// <param name="destinationType">should be string</param>
        /// <returns>Returns a String representation of a double value</returns>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            NumberFormatInfo format = new NumberFormatInfo();

            format.NumberDecimalSeparator = ".";
            format.NumberGroupSeparator = "";
            if (destinationType == typeof(System.String) && value.GetType() == typeof(double))
            {
                double v = (double)value;

                // "0.###" gives at most three decimals and drops trailing zeros: 2.50 shows "2.5",
                // 1.23456 shows "1.235", 3.0 shows "3".
                return v.ToString("0.###", format);
            }

            return base.ConvertTo(context, ccsCulture, value, destinationType);
        }
    }
}
