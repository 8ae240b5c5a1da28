/*
 * Opens the main window, sets three general options in the options window and confirms them with
 * OK. It then opens the window again through MI_Options, reads the three values back and cancels.
 * The options window is modal, so each answer is queued beforehand as a timer. That timer waits
 * for a visible form of type Dlg_WF_OptionGeneral.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests.Ccs
{
    // MI_GeneralOptions: the options confirmed with OK are there when the window opens again.
    public class GeneralOptionsTests
    {
        /// <summary>
        /// The timer stops on the first tick that finds the window, so each call answers one
        /// opening only. The answer must close the window itself by setting DialogResult.
        /// </summary>
        private static void AnswerOptions(Action<Form> answer)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form options = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "Dlg_WF_OptionGeneral" && f.Visible);
                if (options == null) return;
                timer.Stop();
                answer(options);
            };
            timer.Start();
        }

        [Fact]
        public void OptionsAreKeptAndReadBack()
        {
            using (var main = MainWindow.Open())
            {
                AnswerOptions(options =>
                {
                    MainWindow.Get<TextBox>(options, "TXT_defPathDocument").Text = "/tmp/documents";
                    MainWindow.Get<CheckBox>(options, "CHK_DisableRecycleBin").Checked = true;
                    // The days box is set through its SetNumericValue method with a double, and is
                    // read back through Text as "30".
                    MainWindow.Call(MainWindow.Get(options, "TXT_DeleteJobOlderThan"), "SetNumericValue", 30.0);
                    options.DialogResult = DialogResult.OK;
                });
                MainWindow.Click(main, "MI_GeneralOptions");

                string path = null, days = null;
                bool disabled = false;
                AnswerOptions(options =>
                {
                    path = MainWindow.Get<TextBox>(options, "TXT_defPathDocument").Text;
                    disabled = MainWindow.Get<CheckBox>(options, "CHK_DisableRecycleBin").Checked;
                    days = MainWindow.Get<Control>(options, "TXT_DeleteJobOlderThan").Text;
                    options.DialogResult = DialogResult.Cancel;
                });
                main.Show();
                MainWindow.Click(main, "MI_Options");
                // The second answer is the one that sets path. Up to 200 rounds of 20 ms (about
                // four seconds) pump messages so its timer can tick, and the loop ends as soon as
                // path is set.
                for (int i = 0; i < 200 && path == null; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }

                Assert.Equal("/tmp/documents", path);
                Assert.True(disabled);
                Assert.Equal("30", days);
            }
        }
    }
}
