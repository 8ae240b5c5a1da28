using HDrawingGeneratorContainer.Presentation;
using System;
using System.ComponentModel;
using System.Globalization;
using Kernel.dotnet;

namespace HDrawingGeneratorContainer
{
    /// <summary>
    /// Converter of bool to yes/no
    /// </summary>
    public class YesNoConverter : BooleanConverter
    {

        /// <summary>
        /// This holds the false text at index 0 and the true text at index 1. Both conversions
        /// index into it. It is static, so every grid shares one pair.
        /// </summary>
        private static string[] values = { "No", "Yes" };
        private static language_type lastLanguange;

        /// <summary>
        /// Convert From String to bool
        /// </summary>
        /// <param name="context"></param>
        /// <param name="culture"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {

            var str = value.ToString();
            // The match is exact and case-sensitive against the shown texts. Any other text goes
            // to BooleanConverter, so "True" and "False" are still accepted.
            if (values[0] == str)
                return false;
            if (values[1] == str)
                return true;
            return base.ConvertFrom(context, culture, value);

        }

        /// <summary>
        /// Convert From Bool to String
        /// </summary>
        /// <param name="context"></param>
        /// <param name="culture"></param>
        /// <param name="value"></param>
        /// <param name="destinationType"></param>
        /// <returns></returns>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {

            if (value.GetType() == typeof(bool) && destinationType == typeof(string))
            {
                // The index rule is false to 0 and true to 1, matching the order of the values
                // array.
                int lngValue = (bool)value == false ? 0 : 1;
                return values[lngValue];
            }
            return base.ConvertTo(context, culture, value, destinationType);

        }
    }

}
