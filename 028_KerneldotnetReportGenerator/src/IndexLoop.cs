/*
 * Parses and checks row or column ranges written like "1-3,5". Each range is held as an inclusive
 * From..To pair, and the class tells whether an index falls in any of the ranges.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Kernel.dotnet.ReportGenerator
{
    public class IndexLoop
    {
        #region Properties

        public int From { get; set; }

        public int To { get; set; }

        public int Difference => this.To - this.From;

        #endregion

        #region Methods

        /// <summary>
        /// A range is valid when it starts at 1 or more and does not run backwards: 4-4 passes, 0-2
        /// and 5-3 fail.
        /// </summary>
        public bool IsValid()
        {
            return From >= 1 && !(To < From);
        }

        /// <summary>
        /// Ranges must be valid and rise strictly without overlap: 1-2,3-4 passes, while 1-3,3-4
        /// fails since 3 is not above 3. The zero start skips the order check for the first range,
        /// and an empty list passes.
        /// </summary>
        public static bool AreIndexesLoopValid(List<IndexLoop> indexes)
        {
            int from = 0;
            foreach (var index in indexes)
            {
                if (!index.IsValid())
                    return false;

                if (from != 0 && index.From <= from)
                    return false;

                from = index.To;
            }

            return true;
        }

        /// <summary>
        /// Only To is compared: with 5 columns, 2-5 passes and 4-6 fails.
        /// </summary>
        public static bool AreColmunsInRange(int countColumns, List<IndexLoop> columns)
        {
            foreach (var index in columns)
            {
                if (index.To > countColumns)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// A null list matches no index; bounds are inclusive, so 3 is in 1-3.
        /// </summary>
        public static bool IsIndexInIndexesList(int index, List<IndexLoop> rowsLoop)
        {
            if (rowsLoop != null)
            {
                foreach (var row in rowsLoop)
                {
                    if (index >= row.From && index <= row.To)
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Parses the string on every call; unparsable text yields a null list and so false.
        /// </summary>
        public static bool IsIndexInIndexesList(int index, string loop)
        {
            var rowsLoop = GetIndexesLoop(loop);
            return IsIndexInIndexesList(index, rowsLoop);
        }

        /// <summary>
        /// "1-3,5" becomes 1..3 and 5..5. A part with two dashes such as "1-2-3", or a non-number
        /// part such as "a" or "", makes the whole result null.
        /// </summary>
        public static List<IndexLoop> GetIndexesLoop(string indexesToLoop)
        {
            try
            {
                List<IndexLoop> indexes = new List<IndexLoop>();
                var ranges = indexesToLoop.Split(',');
                foreach (var range in ranges)
                {
                    var fromTo = range.Split('-');
                    if (fromTo.Length < 1 || fromTo.Length > 2)
                        return null;

                    int from = int.Parse(fromTo[0]);
                    int to = fromTo.Length == 2 ? int.Parse(fromTo[1]) : from;

                    indexes.Add(new IndexLoop() { From = from, To = to });
                }

                return indexes.Count == 0 ? null : indexes;
            }
            catch (FormatException)
            {
                return null;
            }
        }

        #endregion
    }
}
