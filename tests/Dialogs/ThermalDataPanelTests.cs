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

        [Fact]
        public void SpacerNameTypedAndConfirmedWithEnterBecomesAUserSpacer()
        {
            H_ThermalData* record = (H_ThermalData*)Marshal.AllocHGlobal(sizeof(H_ThermalData));
            *record = new H_ThermalData { GlazingLayersAmount = 2 };
            var model = new HN_ThermalDataModel(record);
            Marshal.FreeHGlobal((System.IntPtr)record);

            using (var panel = new Dlg_WU_ThermalData())
            {
                panel.SolarFactorGroupSizeChanged += (s, e) => { };
                panel.PsiChoicesDoesNotContainThisGlazingLayersAmount += () => { };
                panel.BindData(model, new HN_GlassTableInitialData(), true);
                var spacer = (System.Windows.Forms.ComboBox)panel.Controls.Find("ComboBoxSpacer", true)[0];

                spacer.Text = "Warm edge";
                Tests.Ccs.MainWindow.Call(panel, "ComboBoxSpacer_KeyUp", spacer, new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Return));

                Assert.Equal(-1, model.PsiChoiceIndex);
                Assert.EndsWith("Warm edge", spacer.Text);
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

    // The thermal data of a new glass in its form (the main window's New), with the shipped settings
    // (Program/Ccs.ini: user U values allowed, a glass's at most 5.8): a Ug typed in the Ug box and
    // left is the glass's Ug; one over the limit is refused with a message and the box goes back to
    // the glass's Ug. The glass saved (MI_Save) and opened again from the list shows the typed Ug.
    [Collection("Dialogs")]
    public class GlassThermalDataTests
    {
        [Fact]
        public void TypedUgIsSavedAndOneOverTheLimitRefused()
        {
            using (var main = MainWindow.Open())
            {
                MainWindow.Click(main, "_RB_Btn_PermanentData_Glass");
                MainWindow.Click(main, "MI_NewGlassTable");
                var host = (Control)MainWindow.Get<HN_Manager>(main, "m_pManager").CurrentEditedObject.LocalForm;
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
                MainWindow.Click(main, "MI_Save");
                var manager = MainWindow.Get<HN_Manager>(main, "m_pManager");
                string code = manager.CurrentEditedObject.Code;
                MainWindow.Click(main, "_RB_Btn_PermanentData_Material");
                MainWindow.Click(main, "_RB_Btn_PermanentData_Glass");
                main.TreeViewGroup.SelectedNode = manager.AllNodes(manager.TreeViewGroup.Nodes).First(n => n.ItemData.Code == code);
                MainWindow.Call(main, "Edit_Click_DoClick");
                host = (Control)manager.CurrentEditedObject.LocalForm;
                Assert.Equal(1.1, double.Parse(((ComboBox)host.Controls.Find("comboBox_Ug", true)[0]).Text, System.Globalization.CultureInfo.InvariantCulture));
            }
        }
    }
}
