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
