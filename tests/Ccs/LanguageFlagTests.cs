/*
 * Tests that the language flag turns the translation tag mode on and off. ClickAndWait sets the
 * flag and raises its click, then pumps messages until the static H_Translate.TagEnabled matches
 * the wanted state. The test checks the mode, the translation dialog and the Job ribbon button's
 * colour.
 */
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Presentation.Winforms.Translation;
using Xunit;

namespace Tests.Ccs
{
    // MI_LanguageFlag: the language flag puts the window's texts into the translation edit mode
    // (tagged items blue, the edit mode on for the windows that follow) and switches it off again.
    public class LanguageFlagTests
    {
        private static void ClickAndWait(global::Ccs.Dlg_WF_Main main, bool on)
        {
            var flag = MainWindow.Get<CheckBoxItem>(main, "MI_LanguageFlag");
            flag.Checked = on;
            MainWindow.Click(main, "MI_LanguageFlag");
            // Polls at most 100 times with 20 ms sleeps (about two seconds). If the mode never
            // changes, the loop simply ends and the assertions that follow fail.
            for (int i = 0; i < 100 && H_Translate.TagEnabled != on; i++) { Application.DoEvents(); Thread.Sleep(20); }
            Application.DoEvents();
        }

        [Fact]
        public void LanguageFlagSwitchesTheEditModeOnAndOff()
        {
            using (var main = MainWindow.Open())
            {
                main.Show();
                var job = MainWindow.Get<ButtonItem>(main, "_RB_Btn_PermanentData_Job");
                try
                {
                    ClickAndWait(main, true);
                    Assert.True(H_Translate.TagEnabled);
                    Assert.NotNull(ITranslationDialog.TranslationDialog);
                    Assert.Equal(Color.Blue, job.ForeColor);

                    ClickAndWait(main, false);
                    Assert.False(H_Translate.TagEnabled);
                    Assert.Equal(Color.Black, job.ForeColor);
                }
                finally
                {
                    // TagEnabled is static, so it is reset even when an assertion throws, and
                    // later tests start with the mode off.
                    H_Translate.TagEnabled = false;
                }
            }
        }
    }
}
