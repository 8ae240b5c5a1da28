/*
 * Creates the Ccs.Dlg_WF_ActivateLicense window by reflection from HN_Manager's assembly, against
 * a local refusing server, and activates it twice. With empty key fields the server's request
 * count stays 0. With a full six-part key one request is made, and the server's refusal ends up in
 * the error label.
 */
using System;
using System.Windows.Forms;
using LicenseServer;
using LicenseWeb;
using Tests.Ccs;
using Xunit;

namespace Tests.License
{
    /// <summary>
    /// The activation window that the start's licence check opens: Activate sends the key of its
    /// fields to the web licence, whose stand-in refuses; the refusal stays in the window.
    /// </summary>
    public class ActivationWindowTests
    {
        /// <summary>
        /// Calls the window's OnActivate handler with the window as sender and empty event
        /// arguments.
        /// </summary>
        private static void Activate(Form window)
        {
            MainWindow.Call(window, "OnActivate", window, EventArgs.Empty);
        }

        [Fact]
        public void ActivationIsRefusedByTheLicenceServerAndAnEmptyKeyBeforeAnyRequest()
        {
            using (var server = new RefusingLicenseServer())
            using (var window = (Form)Activator.CreateInstance(typeof(HN_Manager).Assembly.GetType("Ccs.Dlg_WF_ActivateLicense")))
            {
                // BaseUrl and UseTimeOutProperty are static on WebManager, so they are set before
                // the window sends anything.
                WebManager.BaseUrl = server.BaseUrl;
                WebManager.UseTimeOutProperty = true;
                window.Show();
                Assert.NotEqual("", MainWindow.Get<TextBox>(window, "tbComputerID").Text);
                var message = MainWindow.Get<Label>(window, "lErrorMessage");

                Activate(window);
                Assert.Equal(0, server.RequestCount);
                Assert.Equal("__The license has an invalid serial key", message.Text);

                string[] key = { "ABCDE", "FGHIJ", "KLMNO", "PQRST", "UVWXY", "Z2345" };
                for (int i = 0; i < key.Length; i++)
                    MainWindow.Get<TextBox>(window, "tbProductKey" + (i + 1)).Text = key[i];
                // DialogResult is set to OK first, so the final assert shows that the refusal
                // resets it to None.
                window.DialogResult = DialogResult.OK;
                Activate(window);

                Assert.Equal(1, server.RequestCount);
                Assert.Equal("__The license cannot be found on the server", message.Text);
                Assert.Equal(DialogResult.None, window.DialogResult);
            }
        }
    }
}
