using System.Runtime.InteropServices;
using HDialogs.CommonControls;
using HDialogsDataModels;
using Xunit;

namespace Tests.Dialogs
{
    /// <summary>
    /// The glass table's thermal data panel offers the spacers of the glazing's layer count; when the
    /// kernel has no spacer list for that count, the Psi values are reset and the host is told.
    /// </summary>
    public unsafe class ThermalDataPanelTests
    {
        [Fact]
        public void MissingSpacerListResetsPsiAndTellsTheHost()
        {
            H_ThermalData* record = (H_ThermalData*)Marshal.AllocHGlobal(sizeof(H_ThermalData));
            *record = new H_ThermalData { GlazingLayersAmount = 1, GeneralPsi = 0.05, FassadePsi = 0.07 };
            var model = new HN_ThermalDataModel(record);
            Marshal.FreeHGlobal((System.IntPtr)record);

            using (var panel = new Dlg_WU_ThermalData())
            {
                bool told = false;
                panel.SolarFactorGroupSizeChanged += (s, e) => { };
                panel.PsiChoicesDoesNotContainThisGlazingLayersAmount += () => told = true;
                panel.BindData(model, new HN_GlassTableInitialData(), true);

                panel.SetGlazingLayersAmount(2);

                Assert.True(told);
                Assert.Equal(2, model.GlazingLayersAmount);
                Assert.Equal(0, model.GeneralPsi);
                Assert.Equal(0, model.FassadePsi);
            }
        }
    }
}

namespace Tests.Dialogs
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using Tests.Ccs;

    // The thermal data of a new flat glass in its form (as the main window's New makes it), with
    // the U-value settings of the configuration (user U values allowed, a glass's at most 5.8): a Ug
    // typed in the Ug box and left is the glass's Ug; one over the limit is refused with a message
    // and the box goes back to the glass's Ug.
    [Collection("Dialogs")]
    public class GlassThermalDataTests
    {
        [Fact]
        public void TypedUgIsKeptAndOneOverTheLimitRefused()
        {
            string ini = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Ccs.ini");
            string saved = System.IO.File.Exists(ini) ? System.IO.File.ReadAllText(ini) : null;
            System.IO.File.WriteAllText(ini, "[U_VALUE]\nUSER_U_VALUE=1\nMAX_U_GLASS=5.8\n");
            System.IO.File.SetLastWriteTimeUtc(ini, DateTime.UtcNow.AddSeconds(3));
            var glass = (HN_GlassTable)new HN_Manager().CreatePermanentData(CCS_pt_type.pt_glass_flat, E_OBJECT_CREATION_MODE.E_OCM_DEFAULT).ItemData;
            glass.Edit();
            if (saved == null) System.IO.File.Delete(ini); else System.IO.File.WriteAllText(ini, saved);
            using (var host = new Form())
            {
                host.Controls.Add((Control)glass.LocalForm);
                host.Show();
                var panel = (Dlg_WU_ThermalData)host.Controls.Find("dlgThermalData", true)[0];
                Assert.True(panel.Enabled);
                var ug = (ComboBox)host.Controls.Find("comboBox_Ug", true)[0];
                using (var answers = new Answers())
                {
                    // typed over the list's choice, as a user types
                    ug.SelectedIndex = -1;
                    ug.Text = "1.1";
                    MainWindow.Call(panel, "comboBox_Ug_Leave", ug, EventArgs.Empty);
                    Assert.Empty(answers.Titles);
                    Assert.Equal(1.1, MainWindow.Get<HN_ThermalDataModel>(panel, "_model").Ug);

                    ug.SelectedIndex = -1;
                    ug.Text = "7";
                    MainWindow.Call(panel, "comboBox_Ug_Leave", ug, EventArgs.Empty);
                    Assert.Single(answers.Titles);
                    Assert.Equal(1.1, MainWindow.Get<HN_ThermalDataModel>(panel, "_model").Ug);
                    Assert.Equal(1.1, double.Parse(ug.Text, System.Globalization.CultureInfo.InvariantCulture));
                }
            }
        }
    }
}
