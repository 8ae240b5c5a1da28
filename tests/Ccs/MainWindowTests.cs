using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Tests.Ccs
{
    // The main window's start and two of its dialogs' rules.
    public class MainWindowTests
    {
        // The start as Program.Main does it: with the licence stand-in refusing, the licence check
        // asks for an activation; cancelling it closes the main window before it is shown.
        [Fact]
        public void StartWithoutLicenceClosesTheMainWindow()
        {
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in new System.Collections.ArrayList(Application.OpenForms))
                    if (form is global::Ccs.Dlg_WF_ActivateLicense activate)
                        activate.DialogResult = DialogResult.Cancel;
            };
            timer.Start();
            var main = new global::Ccs.Dlg_WF_Main(new HN_Manager());
            timer.Stop();
            Assert.True(main.IsDisposed);
        }

        // Panes of a balustrade: the length (less the slab setback at both ends when the slab is
        // dimensioned) over the distance between balusters, rounded up.
        [Fact]
        public unsafe void BalustradePanesFollowLengthSetbackAndDistance()
        {
            using (var dlg = new Velranex.Dlg_WF_BalustradeDimension(null, null, null, null))
            {
                Field<MelneRen.CcsNumericTextBox>(dlg, "ntb_distanceBetweenBaluster").SetNumericValue(1000);
                Field<MelneRen.CcsNumericTextBox>(dlg, "ntb_slabOffset").SetNumericValue(100);
                Field<RadioButton>(dlg, "rb_slabDimension").Checked = true;
                Field<MelneRen.CcsNumericTextBox>(dlg, "ntb_floorDimension").SetNumericValue(2100);
                Assert.Equal(2, Field<MelneRen.CcsNumericTextBox>(dlg, "ntb_nbOfFrame").GetNumericValue());
                Field<RadioButton>(dlg, "rb_BalustradingDimension").Checked = true;
                Assert.Equal(3, Field<MelneRen.CcsNumericTextBox>(dlg, "ntb_nbOfFrame").GetNumericValue());
            }
        }

        // The drawing selection's filter keeps the drawings whose name matches, with * as a wildcard.
        [Fact]
        public unsafe void DrawingFilterShowsMatchingNames()
        {
            using (var dlg = new global::Ccs.Dlg_WF_DrawingSelection((H_JobItemList*)null))
            {
                var grid = Field<DataGridView>(dlg, "dgvDrawingsNames");
                foreach (string name in new[] { "A100", "B200", "A300" })
                    grid.Rows.Add(false, "1", name);
                Field<TextBox>(dlg, "TextFilter").Text = "a*0";
                dlg.GetType().GetMethod("ApplyFilter", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dlg, null);
                Assert.True(grid.Rows[0].Visible);
                Assert.False(grid.Rows[1].Visible);
                Assert.True(grid.Rows[2].Visible);
            }
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }
    }
}
