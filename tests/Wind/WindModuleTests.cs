using System;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.Editors;
using MelneRen;
using WindLoad;
using Xunit;

namespace Tests.Wind
{
    [Collection("WinForms")]
    public class WindModuleTests
    {
        /// <summary>
        /// Slovenia: the zoom button opens the map; a click on the region of wind zone 2 closes
        /// the map and checks zone 2 in the country's view.
        /// </summary>
        [Fact]
        public void PickingAZoneOnTheMapSetsTheViewsZone()
        {
            using (WindModuleUi ui = new WindModuleUi("COUNTRY:14$"))
            {
                Control view = ui.Find<Control>(ui.Dialog, "DLG_SloveniaPropertiesView");
                Assert.NotNull(view);
                bool mapSeen = false;
                ui.Run(() => ui.Find<Button>(view, "ccsButtonZoom").PerformClick(), map =>
                {
                    if (map.GetType().Name != "DLG_SloveniaMap")
                        return;
                    mapSeen = true;
                    CTR_MapView mapView = ui.Find<CTR_MapView>(map, "mapView");
                    Bitmap mask = new Bitmap(40, 40);
                    using (Graphics g = Graphics.FromImage(mask))
                        g.Clear(Color.FromArgb(0x76, 0x87, 0xb8));
                    mapView.Mask = mask;
                    PictureBox image = ui.Find<PictureBox>(mapView, "imgMap");
                    MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, image.Width / 2, image.Height / 2, 0);
                    WindModuleUi.Raise(image, "OnMouseDown", click);
                    WindModuleUi.Raise(image, "OnMouseUp", click);
                });
                Assert.True(mapSeen);
                Assert.True(ui.Find<RadioButton>(view, "ccsRadioButtonWindZone2").Checked);
                Assert.False(ui.Find<RadioButton>(view, "ccsRadioButtonWindZone1").Checked);
                Assert.Equal(14, ui.Dialog.GetCountry());
            }
        }

        /// <summary>
        /// France: a canton chosen in the department tables sets the site altitude to the
        /// canton's lowest point and shows its range; a higher altitude is set back to the top.
        /// Haute-Corse's first canton (Belgodère) shows its own range, not an Aisne canton's.
        /// </summary>
        [Fact]
        public void ChoosingACantonSetsTheAltitudeToItsRange()
        {
            using (WindModuleUi ui = new WindModuleUi("COUNTRY:0$", "ccsLabelAltitudeMinMax", "@(1)..@(2) m"))
            {
                Control view = ui.Find<Control>(ui.Dialog, "DLG_FrancePropertiesView");
                CcsComboBox departments = ui.Find<CcsComboBox>(view, "ccsComboBoxDepartments");
                departments.SelectedItem = departments.Items.Cast<ComboItem>().First(item => (int)item.Tag == 70);
                CcsNumericTextBox altitude = ui.Find<CcsNumericTextBox>(ui.Dialog, "CcsNumericTextBoxAltitude");
                Assert.Equal("192", altitude.Text);
                Assert.Equal("192..254 m", ui.Find<Label>(ui.Dialog, "ccsLabelAltitudeMinMax").Text);
                altitude.Text = "300";
                ui.Run(() => WindModuleUi.Raise(altitude, "OnValidated", EventArgs.Empty));
                Assert.Equal("254", altitude.Text);
                Assert.Single(ui.MessageCaptions);
                departments.SelectedItem = departments.Items.Cast<ComboItem>().First(item => (int)item.Tag == 20);
                Assert.Equal("0..811 m", ui.Find<Label>(ui.Dialog, "ccsLabelAltitudeMinMax").Text);
            }
        }

        /// <summary>
        /// The country's view lays out again once it is shown, whether the country is chosen from
        /// the settings or a display is applied afterwards.
        /// </summary>
        [Fact]
        public void ShownCountryViewIsNotLeftLayoutSuspended()
        {
            using (WindModuleUi ui = new WindModuleUi("COUNTRY:0$"))
            {
                foreach (Action step in new Action[] { () => { }, () => ui.Dialog.ApplyDisplay(DisplayType.Inertie_Fasade) })
                {
                    step();
                    Control view = ui.Find<Control>(ui.Dialog, "DLG_FrancePropertiesView");
                    bool laidOut = false;
                    view.Layout += delegate { laidOut = true; };
                    view.PerformLayout();
                    Assert.True(laidOut);
                }
            }
        }

        /// <summary>
        /// Width is checked on each key: empty reads as 0 and passes, a negative value is set back
        /// to 0 and a value above 1000 m back to 1000, each with an error message.
        /// </summary>
        [Theory]
        [InlineData("", "", 0)]
        [InlineData("250", "250", 0)]
        [InlineData("-5", "0", 1)]
        [InlineData("1500", "1000", 1)]
        public void WidthFieldIsCheckedOnEachKey(string typed, string kept, int messages)
        {
            using (WindModuleUi ui = new WindModuleUi("COUNTRY:0$"))
            {
                CcsNumericTextBox width = ui.Find<CcsNumericTextBox>(ui.Dialog, "CcsNumericTextBoxWidth");
                width.Text = typed;
                ui.Run(() => WindModuleUi.Raise(width, "OnKeyUp", new KeyEventArgs(Keys.D5)));
                Assert.Equal(kept, width.Text);
                Assert.Equal(messages, ui.MessageCaptions.Count);
                Assert.All(ui.MessageCaptions, caption => Assert.Equal("__Variable Error", caption));
            }
        }

        /// <summary>
        /// Texts registered before the dialog loads replace the designer texts and messages;
        /// the country list is then sorted by its translated names.
        /// </summary>
        [Fact]
        public void RegisteredTranslationsReplaceTheDialogsTexts()
        {
            using (WindModuleUi ui = new WindModuleUi("COUNTRY:0$",
                "ccsGroupBoxCountry", "Land",
                "VariableErrorMsg", "Fehler",
                "comboItemAustria", "Zzz Österreich"))
            {
                Assert.Equal("Land", ui.Find<GroupBox>(ui.Dialog, "ccsGroupBoxCountry").Text);
                ui.Dialog.TranslateComboBox();
                CcsComboBox countries = ui.Find<CcsComboBox>(ui.Dialog, "ccsComboBoxCountries");
                Assert.Equal("Zzz Österreich", ((ComboItem)countries.Items[countries.Items.Count - 1]).Text);
                CcsNumericTextBox depth = ui.Find<CcsNumericTextBox>(ui.Dialog, "CcsNumericTextBoxDepth");
                depth.Text = "-1";
                ui.Run(() => WindModuleUi.Raise(depth, "OnKeyUp", new KeyEventArgs(Keys.D1)));
                Assert.Equal(new[] { "Fehler" }, ui.MessageCaptions.ToArray());
            }
        }

        /// <summary>
        /// The settings text round-trips: the dialog's keys take the edited values, the
        /// provider's keys stay as given; manual mode opens the manual entry panel.
        /// </summary>
        [Fact]
        public void SettingsKeepTheProvidersKeysAndTakeTheEditedValues()
        {
            using (WindModuleUi ui = new WindModuleUi("COUNTRY:6$MODE:MANUAL$HEIGHT:20.$WIDTH:10.$NAMEZONE:3$CANTONID:10016$"))
            {
                Assert.Equal(6, ui.Dialog.GetCountry());
                Assert.True(ui.Find<RadioButton>(ui.Dialog, "ccsRadioButtonManual").Checked);
                Assert.NotNull(ui.Find<DLG_ManualWindAndSnowSettings>(ui.Dialog, "DLG_ManualWindAndSnowSettings"));
                ui.Find<CcsNumericTextBox>(ui.Dialog, "CcsNumericTextBoxHeight").Text = "35";
                string settings = ui.Dialog.GetWindLoadSettings();
                Assert.StartsWith("COUNTRY:6$MODE:MANUAL$HEIGHT:35$WIDTH:10$NAMEZONE:3$CANTONID:10016$", settings);
            }
        }

        /// <summary>
        /// Manual entry, wind tab: when a typed pressure cell is left, the row's total becomes
        /// external minus internal pressure.
        /// </summary>
        [Fact]
        public void ManualPressuresGiveTheRowsTotal()
        {
            using (WindModuleUi ui = new WindModuleUi("COUNTRY:6$MODE:MANUAL$"))
            {
                Control wind = ui.Find<Control>(ui.Dialog, "DLG_ManualSettings");
                DataGridView grid = ui.Find<DataGridView>(wind, "ccsDataGridViewManual");
                ((DataSet)grid.DataSource).Tables["TableManual"].Rows.Add("Facade");
                foreach (var typed in new[] { Tuple.Create(1, "-0.2"), Tuple.Create(2, "0.8") })
                {
                    grid.CurrentCell = grid.Rows[0].Cells[typed.Item1];
                    grid.BeginEdit(true);
                    grid.EditingControl.Text = typed.Item2;
                    grid.EndEdit();
                }
                Assert.Equal("1", grid.Rows[0].Cells[3].Value.ToString());
            }
        }
    }
}
