using System.Reflection;
using System.Windows.Forms;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper;
using Presentation.StaticConstruction.Dialog;
using Presentation.StaticConstruction.Utilities;
using Xunit;

namespace Tests.Static
{
    [Collection("WinForms")]
    public class WindLoadFormTests
    {
        /// <summary>
        /// A one-pane roof 10 m long and 20 m high (its depth equals its height, so a 45 degree
        /// pitch), terrain category 0, wind zone 0 (vb 17 m/s), no snow zone. By hand: kr = 0.19 *
        /// 0.1^0.07 = 0.16172, ln(20/0.005) = 8.2940, vm = 22.802 m/s, Iv = 0.12057, qp = (1 + 7 Iv)
        /// * 0.5 * 1.225 * vm^2 = 587.22 N/m2. Wind along the ridge at 45 degrees has zone F at
        /// cpe -1.5: with cpi 0.2 the load is 1.7 qp = 998.27; with cpi -0.3 it is 1.2 qp = 704.66.
        /// Wind on the eave has cpe 0 (suction) or 0.7 (pressure): the worst is 0.2 qp = 117.44.
        /// </summary>
        [Fact]
        public void SavingTheWindModuleGivesTheRoofLoadsOfTheShape()
        {
            using (Form host = new Form())
            using (WindLoadForm form = new WindLoadForm())
            {
                TextBox width = new TextBox { Text = "10000" };
                TextBox height = new TextBox { Text = "20000" };
                host.Controls.Add(width);
                host.Controls.Add(height);
                host.Show();

                form.SetDisplayType(ShapeType.OnePane);
                form.SetWindLoadGeometryManager(new WindLoadGeometryManager(ShapeType.OnePane, width, height));
                form.Show();
                Application.DoEvents();
                Button save = (Button)typeof(WindLoadForm).GetField("btnSave", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                save.PerformClick();

                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.True(form.NewResults);
                Assert.Equal(998.27, form.HighestWindLoad, 2);
                Assert.Equal(new[] { 998.27, 998.27, 117.44, 704.66, 704.66 }, System.Array.ConvertAll(form.WindLoads, v => System.Math.Round(v, 2)));
                // No snow zone: no snow loads, and the highest is 0.
                Assert.Empty(form.SnowLoads);
                Assert.Equal(0.0, form.HighestSnowLoad);
                Assert.Contains("WIDTH:10", form.Settings);
            }
        }
    }
}
