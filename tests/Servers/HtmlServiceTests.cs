/*
 * Serves fixed HTML tables from an HttpListener on a free loopback port and checks how
 * HN_HtmlService.GetArticlesInfoFromPLM turns them into a DataTable. It checks the column names,
 * the cleanup of whitespace and entities, and which column supplies the article number. The
 * listener thread answers every request with the current _page and records its query string, so a
 * test can check the URL the service built. Error cases run inside Dialogs, which closes the
 * message boxes the service shows and keeps their texts.
 */
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using JalnoVia;
using Xunit;

namespace Tests.Servers
{
    /// <summary>
    /// Article information read from the PLM web page (009_JalnoVia), served here on loopback.
    /// </summary>
    [Collection("Dialogs")]
    public class HtmlServiceTests : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly string _url;
        /// <summary>
        /// Read by the listener thread on each request, so a test sets it before calling the
        /// service.
        /// </summary>
        private string _page = "";
        /// <summary>
        /// Written by the listener thread and read by the test after the service call has returned.
        /// </summary>
        private string LastQuery;

        public HtmlServiceTests()
        {
            // Binding to port 0 lets the system choose a free port; it is released at once so
            // HttpListener can register it.
            var probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _url = "http://127.0.0.1:" + port + "/plm/";
            _listener.Prefixes.Add(_url);
            _listener.Start();
            Task.Run(() =>
            {
                while (_listener.IsListening)
                {
                    HttpListenerContext context;
                    // GetContext throws once Dispose closes the listener, which ends the loop.
                    try { context = _listener.GetContext(); } catch (Exception) { return; }
                    LastQuery = context.Request.Url.Query;
                    byte[] body = Encoding.UTF8.GetBytes(_page);
                    context.Response.ContentType = "text/html; charset=utf-8";
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            });
        }

        public void Dispose()
        {
            _listener.Close();
            // The service keeps a copy of the last page it read under this name.
            File.Delete(Path.Combine(Path.GetTempPath(), "output.html"));
        }

        private static string Row(params string[] cells)
        {
            // For example, Row("a", "b") gives <tr><td>a</td><td>b</td></tr>.
            return "<tr><td>" + string.Join("</td><td>", cells) + "</td></tr>";
        }

        [Fact]
        public void DefaultPageGivesOneRowPerArticle()
        {
            _page = "<html><body><table>" + Row("ITEM", "DESCRIPTION", "TECHNICAL", "LN1") +
                    Row("4711", "Frame  profile\n70", "Al", "Telaio") + Row("4712", "Sash&nbsp;", "Al", "Anta") + "</table></body></html>";

            // No series, so the last argument is the URL that gets requested.
            DataTable table = HN_HtmlService.GetArticlesInfoFromPLM("", 0, "", _url);

            Assert.Equal(new[] { "nummer", "Description", "Short", "ITA" }, new[] { table.Columns[0].ColumnName, table.Columns[1].ColumnName, table.Columns[2].ColumnName, table.Columns[3].ColumnName });
            Assert.Equal(2, table.Rows.Count);
            Assert.Equal("4711", table.Rows[0]["nummer"]);
            // The double space and the newline collapse to single spaces, and &nbsp; is trimmed
            // from "Sash".
            Assert.Equal("Frame profile 70", table.Rows[0]["Description"]);
            Assert.Equal("Sash", table.Rows[1]["Description"]);
        }

        [Fact]
        public void SeriesPageForABrandKeysTheArticlesOnThatBrandsNumber()
        {
            // Four rows come before the header, which is therefore the fifth row.
            string preamble = Row("Series") + Row("") + Row("") + Row("");
            _page = "<table>" + preamble + Row("X ITEM", "X WICONA_BID", "X TECHNAL_BID", "X DESCRIPTION") +
                    Row("1", "W100", "T200", "Sill") + "</table>";

            // With series S70 and 18, the base URL is used, and the number comes from the third
            // column: "T200" is expected to become "200".
            DataTable table = HN_HtmlService.GetArticlesInfoFromPLM("S70", 18, _url + "?serie=", "");

            // The series is appended to the base URL, followed by sort and submit fields, with "!"
            // encoded as %21.
            Assert.Equal("?serie=S70&sort=&submit=GO%21", LastQuery);
            Assert.Equal("200", table.Rows[0]["nummer"]);
            Assert.Equal("Sill", table.Rows[0]["Description"]);
        }

        [Fact]
        public void MissingUrlEmptyPageAndServerDownEndInAMessageAndNoTable()
        {
            using (var dialogs = new Dialogs())
            {
                // A series without its URL is refused; the next call finds only a header row, and
                // the third reaches a closed port.
                Assert.Null(HN_HtmlService.GetArticlesInfoFromPLM("S70", 0, "", _url));
                _page = "<table>" + Row("ITEM", "DESCRIPTION") + "</table>";
                Assert.Null(HN_HtmlService.GetArticlesInfoFromPLM("", 0, "", _url));
                Assert.Null(HN_HtmlService.GetArticlesInfoFromPLM("", 0, "", "http://127.0.0.1:1/plm/"));

                // Three calls produce three messages; the third message's text is not checked.
                Assert.Equal(3, dialogs.Texts.Count);
                Assert.StartsWith("The URL to get information WITH the series number is missing", dialogs.Texts[0]);
                Assert.Equal("No data found!", dialogs.Texts[1]);
            }
        }
    }
}
