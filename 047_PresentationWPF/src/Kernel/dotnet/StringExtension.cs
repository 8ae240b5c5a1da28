using System.Globalization;

namespace Kernel.dotnet
{
    public static class StringExtension
    {
        /// <summary>
        /// Reads the text as a number in the current culture, the form double.ToString writes it
        /// in; text that is no number reads as 0.
        /// </summary>
        public static double ToDouble(this string text)
        {
            double value;
            return double.TryParse(text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out value) ? value : 0.0;
        }
    }
}
