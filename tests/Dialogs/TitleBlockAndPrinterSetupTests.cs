using System;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using HDialogControllers;
using Tests.Ccs;
using Xunit;

namespace Tests.Dialogs
{
    /// <summary>
    /// The drawing settings dialogs edit the user's title block corner and print colour through their
    /// controllers; the title block corner reaches the profile only when saved. The main window's
    /// printer setup is saved and read back at the next start.
    /// </summary>
    public class TitleBlockAndPrinterSetupTests
    {
        [Fact]
        public void TitleBlockCornerIsKeptUntilSaved()
        {
            using (var first = new HN_TitleBlocksLogic())
            {
                first.SetTitleBlockUpperLeftCorner();
                first.SaveToUserConfiguration();
            }
            using (var logic = new HN_TitleBlocksLogic())
            {
                logic.SetTitleBlockBottomRightCorner();
                Assert.Equal((int)TITLE_CORNER.TOP_LEFT, logic.GetTitleBlockCorner());

                logic.SaveToUserConfiguration();
                Assert.Equal((int)TITLE_CORNER.BOTTOM_RIGHT, logic.GetTitleBlockCorner());
            }
        }

        [Fact]
        public void PrintColourIsWrittenToTheProfile()
        {
            var printerSetup = new HN_PrinterSetupLogic();
            printerSetup.SetPrintInColorInUserConfig(true);
            Assert.True(printerSetup.GetPrintInColor());
            printerSetup.SetPrintInColorInUserConfig(false);
            Assert.False(new HN_PrinterSetupLogic().GetPrintInColor());
        }

        // The PDF printer (CUPS, .ci/hosts/cups.sh) with 2 copies, confirmed with OK in the main window's
        // printer setup, is saved (Mono's printer reports Duplex 0, no value of Duplex) and read back from
        // the saved file at the next start, where the main window's printer setup offers it again.
        [Fact]
        public void PrinterSetupIsSavedAndReadBackAtTheNextStart()
        {
            var settings = (ApplicationSettingsBase)typeof(HN_Manager).Assembly.GetType("Presentation.Winforms.PrintControl.Properties.Settings").GetProperty("Default").GetValue(null);
            // no printer setup saved yet
            settings["PrinterSetting"] = null;
            settings.Save();
            string printer = null;
            decimal copies = 0;
            foreach (bool choose in new[] { true, false })
            {
                if (!choose) settings.Reload();
                using (var main = MainWindow.Open())
                {
                    var timer = new Timer { Interval = 100 };
                    timer.Tick += (s, e) =>
                    {
                        Form setup = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && f.Text == "Print");
                        if (setup == null) return;
                        timer.Stop();
                        var name = Find<ComboBox>(setup);
                        var count = Find<NumericUpDown>(setup);
                        if (choose) { name.SelectedItem = "PDF"; count.Value = 2; ((Button)setup.AcceptButton).PerformClick(); }
                        else { printer = name.Text; copies = count.Value; setup.DialogResult = DialogResult.Cancel; }
                    };
                    timer.Start();
                    main.Show();
                    MainWindow.Click(main, "MI_PrinterSetup");
                    for (int i = 0; i < 200 && timer.Enabled; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                    Application.DoEvents();
                }
            }
            Assert.Equal("PDF", printer);
            Assert.Equal(2, copies);
        }

        private static T Find<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
                if ((c as T ?? Find<T>(c)) is T found)
                    return found;
            return null;
        }
    }
}
