/*
 * Downloads an HTML page of articles and turns its table rows into a DataTable, and separately
 * wraps text into marked-up lines. GetArticlesInfoFromPLM picks a series URL or a default URL,
 * reads the page through H_WebClient, and copies the raw HTML to the temp folder. It then takes
 * one row as column headers, renames them (the chosen brand's ID column becomes "nummer"), and
 * loads the following rows as data. Any failure or an empty result is shown in a message box and
 * yields null. WordWrapEx greedily packs words into lines of at most iWidth characters and joins
 * them with a "<<<>>>" marker.
 */
namespace JalnoVia
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Text;
    using System.Windows.Forms;

    using HtmlAgilityPack;
    using HtmlDocument = HtmlAgilityPack.HtmlDocument;

    public class HN_HtmlService
    {
        /// <summary>
        /// The private constructor stops instances being created, since every member is static.
        /// </summary>
        private HN_HtmlService() { }

        public static DataTable GetArticlesInfoFromPLM(string sSeries, int BrandNr, string seriesNumberUrl, string defaultUrl)
        {
            try
            {
                Encoding utf8 = Encoding.UTF8;
                DataTable dtTable = null;
                H_WebClient client = new H_WebClient();
                client.Encoding = utf8;

                string url = "";
                int rowIdx = 0;
                int columnIdx = 0;
                // Counter appended to placeholder column names so that each renamed column gets a
                // distinct name, which DataTable.Columns.Add requires.
                int unused_ID = 0;
                // Index of the column renamed to "nummer". It is only used when a brand is given.
                int nummer_Idx = 0;
                bool boolSerie = false;
                bool boolBrand = false;

                // Check if there is a specific serie:
                if (sSeries.Length > 0)
                {
                    if (String.IsNullOrEmpty(seriesNumberUrl) || String.IsNullOrWhiteSpace(seriesNumberUrl))
                    {
                        throw new System.ArgumentException("The URL to get information WITH the series number is missing, please check the Ccs.ini file!");
                    }
                    // Zero-based, so on a series page the fifth tr is the header and data starts
                    // at the sixth. With the default URL the first tr is the header.
                    rowIdx = 4; // Row where table's header starts
                    boolSerie = true;
                    // Check if there is a specific brand in order to obtain the correct column number for the query:
                    if (BrandNr > 0)
                    {
                        boolBrand = true;
                    }
                    // Series pages take the series text appended to the base URL, plus fixed sort
                    // and submit query parameters.
                    url = seriesNumberUrl + sSeries + "&sort=&submit=GO%21";
                }
                else
                {
                    if (String.IsNullOrEmpty(defaultUrl) || String.IsNullOrWhiteSpace(defaultUrl))
                    {
                        throw new System.ArgumentException("The URL to get information WITHOUT the series number is missing, please check the Ccs.ini file!");
                    }
                    url = defaultUrl;
                }

                var stream = client.OpenRead(url);
                var reader = new StreamReader(stream, utf8);

                String content = reader.ReadToEnd();
                // Keeps a copy of the last downloaded page as output.html in the temp folder,
                // overwritten on each call.
                File.WriteAllText(Path.Combine(Path.GetTempPath(), "output.html"), content);
                stream.Close();
                reader.Close();


                var doc = new HtmlDocument();
                doc.LoadHtml(content);

                // Counts the tr elements that are direct children of any table and come after the
                // header row. The table is built only if at least one exists.
                if (doc.DocumentNode.SelectNodes("//table/tr").Skip(rowIdx + 1).Select(tr => tr.Elements("td")).Count() > 0)
                {
                    dtTable = new DataTable("Articles");

                    var headerColumns = doc.DocumentNode.SelectNodes("//table/tr")[rowIdx].Elements("td").Select(td => td.InnerText.Trim());
                    foreach (var item in headerColumns)
                    {
                        string colName = item.ToUpper();

                        if (boolSerie)
                        {
                            // Drops everything up to the first space, e.g. "ITEM ARTIKELNUMMER"
                            // becomes "ARTIKELNUMMER". With no space, IndexOf gives -1 and
                            // Remove(0, 0) changes nothing. A trailing space is left alone by the
                            // length check.
                            int uniqueIndentifier = colName.IndexOf(' ');
                            if (colName.Length > uniqueIndentifier + 1)
                            {
                                colName = colName.Remove(0, uniqueIndentifier + 1); // Limpiar 'ITEM ' de 'ITEM ARTIKELNUMMER'
                            }
                        }

                        // If there is a specific brand we need to locate the correct Column for clause 'nummer' on query:
                        if (boolBrand)
                        {
                            // unused_ID++ runs on every call whether or not "ITEM" matched, so
                            // each placeholder gets a distinct suffix, e.g. not_used_ID0,
                            // not_used_ID1.
                            colName = colName.Replace("ITEM", "not_used_ID" + unused_ID++);
                            colName = colName.Replace("ARTIKELNUMMER", "not_used_ID");

                            // Only the selected brand's BID column is renamed "nummer"; the other
                            // brands' BID columns get placeholders. Codes 1, 18 and 12 each pick
                            // one column, and any other code behaves like 1.
                            switch (BrandNr)
                            {
                                case 1: // Wicona
                                    colName = colName.Replace("WICONA_BID", "nummer");
                                    colName = colName.Replace("TECHNAL_BID", "not_used_ID" + unused_ID++);
                                    colName = colName.Replace("DOMAL_BID", "not_used_ID" + unused_ID++);
                                    // nummer_Idx is set only when the whole header equals
                                    // "nummer", so a header that merely contains the BID text
                                    // leaves it at 0.
                                    if (colName == "nummer") { nummer_Idx = columnIdx; }
                                    break;
                                case 18: // Technal
                                    colName = colName.Replace("WICONA_BID", "not_used_ID" + unused_ID++);
                                    colName = colName.Replace("TECHNAL_BID", "nummer");
                                    colName = colName.Replace("DOMAL_BID", "not_used_ID" + unused_ID++);
                                    if (colName == "nummer") { nummer_Idx = columnIdx; }
                                    break;
                                case 12: // Domal
                                    colName = colName.Replace("WICONA_BID", "not_used_ID" + unused_ID++);
                                    colName = colName.Replace("TECHNAL_BID", "not_used_ID" + unused_ID++);
                                    colName = colName.Replace("DOMAL_BID", "nummer");
                                    if (colName == "nummer") { nummer_Idx = columnIdx; }
                                    break;
                                default:
                                    colName = colName.Replace("WICONA_BID", "nummer");
                                    colName = colName.Replace("TECHNAL_BID", "not_used_ID" + unused_ID++);
                                    colName = colName.Replace("DOMAL_BID", "not_used_ID" + unused_ID++);
                                    if (colName == "nummer") { nummer_Idx = columnIdx; }
                                    break;
                            }


                        }
                        else
                        {
                            // With no brand, both ITEM and ARTIKELNUMMER headers map to "nummer".
                            colName = colName.Replace("ITEM", "nummer");
                            colName = colName.Replace("ARTIKELNUMMER", "nummer");
                        }

                        // These are substring replacements, so "TECHNICAL DESCRIPTION" becomes
                        // "TECHNICAL Description" and then "Short Description".
                        colName = colName.Replace("DESCRIPTION", "Description");
                        colName = colName.Replace("MULTIMEDIA", "Multimedia");
                        colName = colName.Replace("DOCUMENTATION", "Documentation");
                        colName = colName.Replace("TECHNICAL", "Short");
                        colName = colName.Replace("LN1", "ITA");

                        dtTable.Columns.Add(colName);
                        columnIdx++;
                    }

                    // Each data row becomes an array of cell texts with "&nbsp;" removed and
                    // trimmed. The query is lazy and is evaluated by the loop below.
                    var rows = doc.DocumentNode.SelectNodes("//table/tr").Skip(rowIdx + 1)
                        .Select(tr => tr.Elements("td").Select(td => td.InnerText.Replace("&nbsp;", "").Trim()).ToArray());

                    foreach (var fl in rows)
                    {
                        for (int i = 0; i < fl.Length; i++)
                        {
                            string fieldValue = fl[i];

                            fieldValue = fieldValue.Replace("\n", " ");
                            // A single pass, so four spaces become two rather than one.
                            fieldValue = fieldValue.Replace("  ", " ");
                            // Two consecutive double-quote characters become a form feed followed
                            // by a newline.
                            fieldValue = fieldValue.Replace(@"""""", "\f\n");

                            if (boolBrand && i == nummer_Idx)
                            {
                                // Values of one character or less are kept as they are.
                                if (fieldValue.Length > 1)
                                {
                                    fieldValue = fieldValue.Remove(0, 1); // We remove the 1st character in order to get a valid ITEM NUMBER
                                }
                            }

                            fl[i] = fieldValue;
                        }
                        // The string array fills columns in order. A row with fewer cells leaves
                        // the rest empty, while one with more cells than headers throws
                        // ArgumentException, which is caught below.
                        dtTable.Rows.Add(fl);
                    }
                    return dtTable;
                }
                else
                {
                    MessageBox.Show("No data found!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    // No data rows after the header gives null, the same as the error paths.
                    return null;
                }
            }
            catch (System.ArgumentException e)
            {
                // Covers the missing-URL cases thrown above, along with any other
                // ArgumentException raised in the try block.
                MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }
            catch (Exception e)
            {
                // Network, HTML and other failures are shown, not rethrown, so callers only see
                // null.
                MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }
        }


        /// <summary>
        /// Words are split on single spaces, so runs of spaces produce empty words. A word longer
        /// than iWidth is never split. Empty input returns "".
        /// </summary>
        public static String WordWrapEx(String sContent, int iWidth)
        {
            String sLine = "";
            List<String> Group = new List<String>();
            // Split into words
            String[] word = sContent.Split(' ');
            for (int c = 0; c < word.Length; c++)
            {
                String sSum = "";
                if (sLine == "")
                {
                    sSum = word[c];
                }
                else
                {
                    sSum = sLine + " " + word[c];
                }
                // The test is strictly greater than, so a line may reach exactly iWidth
                // characters.
                if (sSum.Length > iWidth)
                {
                    //Can we correct the wrapping to avoid orphans?
                    if (word[c].Length <= 3 && sLine.Contains(" "))
                    {
                        c = c - 1;
                        // After the decrement, word[c] is the last word on sLine, so the substring
                        // cuts exactly that word off its end.
                        sLine = sLine.Substring(0, sLine.Length - (word[c].Length));
                        //Add a little padding for visual appeal
                        sLine = sLine + " ";
                    }
                    Group.Add(sLine);
                    sLine = "";
                }
                if (sLine == "")
                {
                    sLine += word[c];
                }
                else
                {
                    sLine += " " + word[c];
                }
                // The last word always flushes the line in progress, including a line that was
                // started by a step back.
                if (c == word.Length - 1)
                {
                    Group.Add(sLine);
                }
            }

            String sText = "";
            for (int i = 0; i < Group.Count; i++)
            {
                String sItem = Group[i];
                String sTrimmedItem = sItem.Trim();
                // Each line is trimmed, which removes the padding space added above. "<<<>>>"
                // separates lines, with none after the last.
                if (i < Group.Count - 1)
                {
                    sText += sTrimmedItem + "<<<>>>";
                }
                else
                {
                    sText += sTrimmedItem;
                }
            }

            return sText;
        }

    }

    /// <summary>
    /// A WebClient whose every created request gets the Timeout value, in milliseconds.
    /// </summary>
    class H_WebClient : WebClient
    {
        public int Timeout { get; set; }
        /// <summary>
        /// The default is 600,000,000 ms, about 6.9 days.
        /// </summary>
        public H_WebClient() : this(600000000) { }
        public H_WebClient(int timeout)
        {
            this.Timeout = timeout;
        }
        protected override WebRequest GetWebRequest(Uri address)
        {
            var Request0 = base.GetWebRequest(address);
            // Timeout is only applied when the base class actually produced a request.
            if (Request0 != null)
            {
                Request0.Timeout = this.Timeout;
            }
            return Request0;
        }
    }
}
