/*
 * Writes translation statistics to a semicolon-separated file through static state: SetOutputPath
 * must be called before Write, which recreates the file at that path on each call. After a
 * separator hint line and a five-column header, each translation gives one row with its category,
 * key, occurrence count and translation. That row is followed by one row per recorded difference,
 * which fills only the last column.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Kernel.dotnet
{
    public class CsvWriter
    {
        static string _outputPath = "";
        static StreamWriter _streamWriter = null;
        static string _CsvSeparator = ";";
        
        static private string generateHeader()
        {
            return String.Format("Category{0}TranslationID{0}Nb Occurrences{0}TranslateTxtTranslation{0}Fallback Translation", _CsvSeparator);
        }

        /// <summary>
        /// Doubles every quote and wraps the text in quotes, so a"b becomes "a""b" and separators
        /// inside the text stay in one field.
        /// </summary>
        static private string sanitize(string baseString)
        {
            string cleanedString = baseString.Replace("\"", "\"\"");
            return String.Format("\"{0}\"", cleanedString);
        }
        
        static public void SetOutputPath(string newPath)
        {
            _outputPath = newPath;  
        }

        static public void Write(List<CategoryRecord> categories, bool hideWhenCountIsZero)
        {            
            _streamWriter = new StreamWriter(_outputPath);

            StringBuilder sb = new StringBuilder();

            _streamWriter.WriteLine(String.Format("sep={0}", _CsvSeparator));
            _streamWriter.WriteLine(generateHeader());

            foreach(var category in categories)
            {
                foreach(var translation in category.Translations)
                {
                    // Skipping here also skips the translation's difference rows.
                    if (hideWhenCountIsZero && translation.Value.Occurrences == 0)
                        continue;

                    sb.Clear();
                    sb.Append( sanitize(category.CategoryName) );
                    sb.Append(_CsvSeparator);
                    sb.Append(translation.Key);
                    sb.Append(_CsvSeparator);
                    sb.Append(translation.Value.Occurrences);
                    sb.Append(_CsvSeparator);
                    sb.Append(sanitize(translation.Value.TranslateTxtTranslation));
                    _streamWriter.WriteLine(sb.ToString());

                    foreach (var diff in translation.Value.TranslationDiffs)
                    {
                        sb.Clear();
                        // Four separators leave the first four columns empty, so the difference
                        // lands under Fallback Translation; a diff x gives ;;;;"x";
                        sb.Append(_CsvSeparator);
                        sb.Append(_CsvSeparator);
                        sb.Append(_CsvSeparator);
                        sb.Append(_CsvSeparator);
                        sb.Append(sanitize(diff));
                        sb.Append(_CsvSeparator);
                        _streamWriter.WriteLine(sb.ToString());
                    }
                }
            }

            _streamWriter.Close();
        }
    }
}
