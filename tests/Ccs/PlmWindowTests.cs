/*
 * Checks that a PLM search with no fabricator chosen and an empty series loads the first row of an
 * HTML table into the article grid. A loopback HttpListener answers exactly one request on a
 * background task. The window takes the URL from a Ccs.ini written beside the test binaries. The
 * finally block closes the listener, deletes a temp output.html, and restores or removes that ini
 * file.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace Tests.Ccs
{
    // MI_DI_PLM_PieceArticleDescription: the PLM window searches the PLM page (served here on
    // loopback) with no fabricator chosen.
    public class PlmWindowTests
    {
        [Fact]
        public void SearchWithNoFabricatorFillsTheGrid()
        {
            var listener = new HttpListener();
            // Binding port 0 lets the system pick a free port, which the probe releases for the
            // HttpListener.
            var probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/plm/";
            probe.Stop();
            listener.Prefixes.Add(url);
            listener.Start();
            Task.Run(() =>
            {
                // GetContext blocks until the search request arrives, so the task serves that one
                // request and ends.
                HttpListenerContext context = listener.GetContext();
                // A header row, then one data row whose first cell, 4711, is what the assertion
                // expects under "nummer".
                byte[] body = Encoding.UTF8.GetBytes("<table><tr><td>ITEM</td><td>DESCRIPTION</td><td>TECHNICAL</td><td>LN1</td></tr><tr><td>4711</td><td>Sill</td><td>Al</td><td>Soglia</td></tr></table>");
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            });
            string ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Ccs.ini");
            string saved = File.Exists(ini) ? File.ReadAllText(ini) : null;
            File.WriteAllText(ini, "[PLM_CONFIGURATION]\nDEFAULT_URL=" + url + "\n");
            File.SetLastWriteTimeUtc(ini, DateTime.UtcNow.AddSeconds(3));
            try
            {
                // The window is created from its type name in the assembly that holds HN_Manager,
                // with "WF_DI_PLM" as the constructor argument.
                using (var window = (Form)Activator.CreateInstance(typeof(HN_Manager).Assembly.GetType("Ccs.Dlg_WF_InterfacePLM"), "WF_DI_PLM"))
                {
                    window.Show();
                    var fabricator = MainWindow.Get<ComboBox>(window, "m_cbFabricator");
                    fabricator.SelectedItem = null;
                    MainWindow.Get<TextBox>(window, "m_txtSeries").Text = "";

                    // The click handler is invoked directly with the window as sender.
                    MainWindow.Call(window, "m_btnSearch_Click", window, EventArgs.Empty);

                    var grid = MainWindow.Get<DataGridView>(window, "m_DataGridViewArticles");
                    Assert.Equal("4711", ((System.Data.DataTable)grid.DataSource).Rows[0]["nummer"]);
                }
            }
            finally
            {
                listener.Close();
                File.Delete(Path.Combine(Path.GetTempPath(), "output.html"));
                if (saved == null) File.Delete(ini); else File.WriteAllText(ini, saved);
            }
        }
    }
}
