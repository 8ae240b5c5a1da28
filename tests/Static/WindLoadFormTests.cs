using System;
using System.Reflection;
using System.Windows.Forms;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper;
using MelneRen;
using Presentation.StaticConstruction.Dialog;
using Presentation.StaticConstruction.Utilities;
using Xunit;

namespace Tests.Static
{
    [Collection("WinForms")]
    public class WindLoadFormTests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private static Control Find(Control parent, string type)
        {
            foreach (Control c in parent.Controls)
            {
                if (c.GetType().Name == type) return c;
                Control found = Find(c, type);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>
        /// The wind module of a one-pane roof (6000 long, 3000 high, 4000 deep) saved with a region,
        /// a terrain category, a snow region and an altitude chosen in the France view.
        /// </summary>
        private static WindLoadForm Save(int region, string terrain, int snowRegion, string altitude)
        {
            var form = new WindLoadForm();
            form.SetDisplayType(ShapeType.OnePane);
            form.SetWindLoadGeometryManager(new WindLoadGeometryManager(ShapeType.OnePane, new OnePaneModel { Length = 6000, Height = 3000, B = 4000 }));
            form.Show();
            Application.DoEvents();
            Control view = Find(form, "DLG_FrancePropertiesView");
            Field<RadioButton>(view, "ccsRadioButtonFrei").Checked = true;
            Field<CcsComboBox>(view, "ccsComboBoxRegion").SelectedIndex = region - 1;
            Field<CcsComboBox>(view, "ccsComboBoxRegionSnow").SelectedIndex = snowRegion - 1;
            Field<RadioButton>(view, terrain).Checked = true;
            Find(form, "CcsNumericTextBox").Text = altitude;
            Field<Button>(form, "btnSave").PerformClick();
            Assert.Equal(DialogResult.OK, form.DialogResult);
            return form;
        }

        /// <summary>
        /// By hand, EN 1991-1-4 with the French annex: the roof's pitch is 36.87 degrees; its worst
        /// zone is F with the wind along the ridge, cpe -1.825, so with cpi 0.2 the load is 2.0252
        /// qp at 3 m. Region 1 (vb 22 m/s), terrain 0 (z0 0.005 m, zmin 1 m): qp 664.41, load
        /// 1345.6 N/m2. Region 4 (28 m/s), terrain IV (z0 1 m, zmin 10 m): qp 564.80, load 1143.8.
        /// Snow, EN 1991-1-3: region C1 at 500 m has sk = 650 + (500 - 200) = 950 N/m2, and the
        /// pitch gives mu = 0.8 (60 - 36.87) / 30 = 0.6168: 586.0; region A1 at 0 m: 0.6168 x 450.
        /// </summary>
        [Fact]
        public void TheLoadsComeFromTheRegionsTerrainAndAltitudeOfTheCountry()
        {
            using (WindLoadForm first = Save(1, "ccsRadioButtonTerrainCategoryO", 1, "0"))
            {
                Assert.Equal(1345.6, first.HighestWindLoad, 1);
                Assert.Equal(277.6, first.HighestSnowLoad, 1);
                Assert.Contains("WindZoneVALUE:1$", first.Results);
            }
            using (WindLoadForm fourth = Save(4, "ccsRadioButtonTerrainCategoryIV", 5, "500"))
            {
                Assert.Equal(1143.8, fourth.HighestWindLoad, 1);
                Assert.Equal(586.0, fourth.HighestSnowLoad, 1);
                Assert.Contains("ALTITUDE:500", fourth.Settings);
            }
        }

        /// <summary>
        /// Each shape kind opens the wind module in its own display: a line, a surface or a volume.
        /// </summary>
        [Fact]
        public void TheDisplayFollowsTheShapeKind()
        {
            foreach (var pair in new[] { (ShapeType.LINEAR, WindLoad.DisplayType.LINE), (ShapeType.PLANAR, WindLoad.DisplayType.SURFACE), (ShapeType.VOLUMIC, WindLoad.DisplayType.VOLUME) })
            {
                using (var form = new WindLoadForm())
                {
                    form.SetDisplayType(pair.Item1);
                    form.Show();
                    Application.DoEvents();
                    Assert.Equal(pair.Item2, Field<WindLoad.DLG_WindModuleConfig>(form, "_DLG_WindModuleConfig").GetDisplayType());
                }
            }
        }
    }
}
