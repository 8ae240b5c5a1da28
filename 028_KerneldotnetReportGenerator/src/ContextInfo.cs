/*
 * Parses a pair of dot-separated paths into a context description: a variable path such as
 * `Report.Items.Name`, and the type path that parallels it segment by segment. Set splits both
 * paths and records every prefix whose type segment is a `List<...>` or `Dictionary<...>`. Later
 * calls read those prefixes by 1-based position to get the element type of each collection, the
 * part of the path between two collections, and the part of the path after one. FromFullPaths and
 * the static ToString convert to and from the single `variable;type` string used by bindings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Kernel.dotnet.ReportGenerator
{
    public class ContextInfo
    {
        public string VariablePath { get; private set; }
        public string TypePath { get; private set; }
        public string Variable { get; private set; }
        public string Type { get; private set; }
        public string EntryPoint { get; private set; }

        /// <summary>
        /// Counts the collection segments found in the type path, so it is also the 1-based
        /// position of the innermost collection, or 0 when the path crosses none.
        /// </summary>
        public int ListPosition { get { return VariableLists.Count; } }
        public bool HasList { get { return VariableLists.Count != 0; } }

        public List<string> VariableLists { get; private set; } = new List<string>();
        public List<string> TypeLists { get; private set; } = new List<string>();

        public ContextInfo(string variablePath, string typePath)
        {
            Set(variablePath, typePath);
        }

        public void Set(string variablePath, string typePath)
        {
            // Both paths are read in parallel by index. For example, variable `Report.Items.Name`
            // with type `Report.List<Item>.String` gives VariableLists `[Report.Items]`, TypeLists
            // `[Report.List<Item>]`, Variable `Name` and Type `String`.
            List<string> varList = variablePath.Split('.').ToList();
            List<string> typeList = typePath.Split('.').ToList();

            VariablePath = variablePath;
            TypePath = typePath;
            Variable = varList.Last();
            Type = typeList.Last();
            EntryPoint = typeList.First(); // This should be the definition of Entry point

            // Anchored on both ends, so only a segment that is entirely one generic List or
            // Dictionary counts as a collection.
            Regex regexCollection = new Regex("^(List<.*>|Dictionary<.*>)$");

            // Cleared first so that calling Set again on the same instance replaces the collection
            // prefixes instead of appending to them.
            VariableLists.Clear();
            TypeLists.Clear();

            for (int i = 0; i < typeList.Count; ++i)
            {
                // The variable prefix is cut at the same index as the type prefix, so the variable
                // path needs at least as many segments as the type path up to its last collection.
                if (regexCollection.IsMatch(typeList[i]))
                {
                    VariableLists.Add(string.Join(".", varList.GetRange(0, i + 1)));
                    TypeLists.Add(string.Join(".", typeList.GetRange(0, i + 1)));
                }
            }
        }

        public override string ToString()
        {
            return ToString(VariablePath, TypePath);
        }

        public static bool IsBasicType(string type)
        {
            Regex regex = new Regex("^(DateTime|String|Double|Boolean|Int32)$");

            return regex.IsMatch(type);
        }

        /// <summary>
        /// Takes the last type segment of the collection at the given 1-based position.
        /// `List&lt;Item&gt;` gives `Item`, and `Dictionary&lt;String, Int32&gt;` gives
        /// `KeyValuePair&lt;String, Int32&gt;`. Any other shape gives `var`.
        /// </summary>
        public string GetListType(int listPosition)
        {
            string[] parts = TypeLists[listPosition - 1].Split('.');

            Regex regexList = new Regex("^List<(.*)>$");
            if (regexList.IsMatch(parts.Last()))
            {
                return regexList.Match(parts.Last()).Groups[1].Value;
            }

            // The pattern expects a comma followed by one space between the key and value types.
            regexList = new Regex("^Dictionary<(.*), (.*)>$");
            if (regexList.IsMatch(parts.Last()))
            {
                Match m = regexList.Match(parts.Last());

                return $"KeyValuePair<{m.Groups[1].Value}, {m.Groups[2].Value}>";
            }

            return "var";
        }

        // listPosition of 1 is the first list
        public string ExtractList(int listPosition)
        {
            // Position 1 returns the whole first collection path. A later position returns only
            // the segments after the previous collection and its dot. With prefixes
            // `[Report.Orders, Report.Orders.Lines]`, position 2 drops 13 + 1 characters and
            // returns `Lines`.
            if (listPosition == 1)
            {
                return VariableLists[0];
            }

            string previousList = VariableLists[listPosition - 2];

            // Compare cases one with previous list or not
            if (listPosition == ListPosition)
            {
                return VariableLists.Last().Remove(0, previousList.Length + 1);
            }

            else
            {
                string thisList = VariableLists[listPosition - 1];
                return thisList.Substring(previousList.Length + 1, thisList.Length - (previousList.Length + 1));
            }
        }

        /// <summary>
        /// Returns the part of the full variable path after the given collection. For
        /// `Report.Items.Name` at position 1 it removes `Report.Items.` and returns `Name`.
        /// </summary>
        public string ExtractVariable(int listPosition)
        {
            string list = VariableLists[listPosition - 1];
            return VariablePath.Remove(0, list.Length + 1);
        }

        /// <summary>
        /// Expects exactly one `;` between the variable path and the type path. Any other count of
        /// parts yields null instead of an instance.
        /// </summary>
        public static ContextInfo FromFullPaths(string fullPaths)
        {
            string[] fullPathsParts = fullPaths.Split(';');

            if (fullPathsParts.Length != 2)
            {
                return null;
            }

            return new ContextInfo(fullPathsParts[0], fullPathsParts[1]);
        }
        /// <summary>
        /// Produces the `variable;type` form that FromFullPaths parses back.
        /// </summary>
        public static string ToString(string variablePath, string path)
        {
            return $"{variablePath}" + ";" + $"{path}";
        }

    }
}
