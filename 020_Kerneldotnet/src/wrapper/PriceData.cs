/*
 * Holds an article name and a month-and-year date, both parsed once at construction and exposed as
 * read-only properties.
 */
using System;

namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 986, DefaultLabel = "Price data")]
    public class PriceData
    {
        private string _article;   
        private DateTime _date;
        [ContextProperty(TranslateID = 987, DefaultLabel = "Date")]
        public DateTime Date { get
            {
                return _date;
            } }

        [ContextProperty(TranslateID = 988, DefaultLabel = "Article")]
        public string Article { get
            {
                return _article;
            } } 

        public PriceData(string article, string date)
        {
            _article = article;
            // The text must match the "MM/yyyy" layout under the invariant culture. The result
            // falls on day 1 at midnight; text in another layout throws FormatException, and null
            // throws ArgumentNullException.
            DateTime dt = DateTime.ParseExact(date, "MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
            _date = dt;
        }
    }
}
