/*
 * Exercises the glass table dialog, its presenter and two smaller parts they use, each test
 * building its own model and controls with no shared state. Dialog tests find controls by their
 * designer names with Controls.Find and drive them with PerformClick or a reflected OnClick, so
 * renaming a control breaks them. The glass table dialog is bound through BindModel to a model,
 * initial data and a presenter built over that same model and data, and the assertions then read
 * the model to see what a click changed. The information dialog tests tell an accepted OK from a
 * refused one by its DialogResult and by whether the commercial part was written.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using HDialogControllers;
using HDialogs.GlassPanelTable;
using HDialogs.Utils;
using HDialogsDataModels;
using Xunit;

namespace Tests.Dialogs
{
    /// <summary>
    /// The glass table dialog bound to a glass table model through its presenter, as the glass table
    /// object joins them when its form is first shown.
    /// </summary>
    public class GlassPanelTableDialogTests
    {
        [Fact]
        public void AddLayerButtonAddsADefaultLayerToTheBuildUp()
        {
            // The model is given every part and a compositions object, since the add-layer click
            // works on Compositions.Compound; the single-layer assertion below relies on this
            // compositions object starting with no layers.
            var model = new HN_GlassTableModel
            {
                FixedGlazingArticleType = FIXED_GLAZING_ARTICLE_TYPE.GC_LABEL_GLASS_TABLE,
                GeneralPart = new HN_GlassTableModel_GeneralPart(),
                CommercialPart = new HN_GlassTableModel_CommercialPart(),
                TechnicalPart = new HN_GlassTableModel_TechnicalPart(),
                Compositions = new HN_GlassTableModel_Compositions(0, false, true),
            };
            var initialData = new HN_GlassTableInitialData();
            // The presenter and the dialog share the same model and initial data instances, so a
            // change the presenter makes on a dialog event lands in this model, where the
            // assertions read it.
            var presenter = new HN_GlassPanelTableController(model, initialData);
            var dialog = new Dlg_WU_GlassPanelTable();
            dialog.BindModel(model, initialData, presenter);
            // Shown in a form as the program embeds it; not closed, since closing validates the new
            // layer's (still empty) material with a message box.
            var form = new Form();
            // Showing the form creates the control handles and makes the buttons visible;
            // PerformClick raises Click only on a button that can be selected, so without Show the
            // click would do nothing.
            form.Controls.Add(dialog);
            form.Show();

            ((Button)dialog.Controls.Find("addLayer", true)[0]).PerformClick();
            form.Hide();

            Assert.Single(model.Compositions.Compound.Components);
            // A new layer gets a default thickness of 4.0, and the presenter refuses a negative
            // total by returning false.
            Assert.Equal(4.0, model.Compositions.Compound.Components[0].Thickness);
            Assert.False(presenter.SetTotalThickness(-1));
        }
    

        [Fact]
        public void ChooseButtonOfAPickerWithoutAHandlerDoesNothing()
        {
            // The dialog is neither bound nor shown, and the test passes as long as no click
            // throws, so a picker with no handler attached must ignore Choose.
            var dialog = new Dlg_WU_GlassPanelTable();
            foreach (var picker in new[] { "dbSupplierPicker", "dbSurfaceFinish" })
            {
                var choose = dialog.Controls.Find(picker, true)[0].Controls.Find("bChoose", true)[0];
                // OnClick is protected and is reached through reflection; calling it directly
                // raises Click on a control that was never shown, where PerformClick would not.
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(choose, new object[] { EventArgs.Empty });
            }
        }

        [Fact]
        public void AlvetecInformationTakesABrandNumberOnlyAndStaysOpenOnOtherText()
        {
            // BrandID starts at 3 so an unchanged value can be told from one the dialog wrote.
            var commercialPart = new HN_GlassTableModel_CommercialPart { BrandID = 3 };
            using (var dialog = new HDialogs.CommonControls.Dlg_WF_AlvetecInformation(commercialPart, true))
            {
                dialog.Show();
                var brand = dialog.Controls.Find("txtbBrand", true)[0];
                var ok = (Button)dialog.Controls.Find("btnOK", true)[0];

                // Both empty and non-numeric brand text leave DialogResult at None, so the dialog
                // stays open, and BrandID keeps 3.
                foreach (var text in new[] { "", "abc" })
                {
                    brand.Text = text;
                    ok.PerformClick();
                    Assert.Equal(DialogResult.None, dialog.DialogResult);
                    Assert.Equal(3, commercialPart.BrandID);
                }

                // Numeric text is accepted: "12" closes the dialog with OK and is written into
                // BrandID as 12.
                brand.Text = "12";
                ok.PerformClick();
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                Assert.Equal(12, commercialPart.BrandID);
            }
        }

        [Fact]
        public void AlvetecInformationStaysOpenOnTheOrderUnitBoxWhenTheModelUnitIsNotListed()
        {
            // OrderUnit 3 is a unit the order unit box does not list, so a valid brand alone is
            // not enough to accept.
            var commercialPart = new HN_GlassTableModel_CommercialPart { BrandID = 3, OrderUnit = 3 };
            using (var dialog = new HDialogs.CommonControls.Dlg_WF_AlvetecInformation(commercialPart, true))
            {
                dialog.Show();
                var orderUnit = (ComboBox)dialog.Controls.Find("cbOrderUnit", true)[0];
                var ok = (Button)dialog.Controls.Find("btnOK", true)[0];

                dialog.Controls.Find("txtbBrand", true)[0].Text = "12";
                // Even with valid brand text the result stays None and BrandID keeps 3, so nothing
                // is written while the order unit check fails.
                ok.PerformClick();
                Assert.Equal(DialogResult.None, dialog.DialogResult);
                Assert.Equal(3, commercialPart.BrandID);

                // Choosing a listed unit, 2, lets the same OK press close the dialog with OK and
                // write 2 into OrderUnit.
                orderUnit.SelectedValue = 2;
                ok.PerformClick();
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                Assert.Equal(2, commercialPart.OrderUnit);
            }
        }

        [Fact]
        public void RefreshingAMetalSheetTableNotYetSortedKeepsTheOrderAndRedraws()
        {
            // The dialog's list over the model's metal sheet prices, refreshed as when a row is left.
            var prices = new List<HN_MetalSheetPrice> { new HN_MetalSheetPrice { Width = 2000 }, new HN_MetalSheetPrice { Width = 1000 } };
            var table = new SortableBindingList<HN_MetalSheetPrice>(prices);
            bool reset = false;
            // The |= keeps reset true once any Reset notice arrives, whatever notices follow it.
            table.ListChanged += (s, e) => reset |= e.ListChangedType == ListChangedType.Reset;

            // RefreshSort on a list never sorted raises a Reset notice, which makes a bound grid
            // redraw, and leaves the rows in the order given, 2000 before 1000, rather than
            // sorting them by width.
            table.RefreshSort();

            Assert.True(reset);
            Assert.Equal(new[] { 2000, 1000 }, prices.Select(p => p.Width));
        }

        [Fact]
        public void TotalsAreShownForTheZonesTheLayersExtendInto()
        {
            var model = new HN_GlassTableModel { Compositions = new HN_GlassTableModel_Compositions(0, false, true) };
            var layers = model.Compositions.Compound.Components;
            // One layer extends outside only and one inside only; no layer extends into the
            // insulation zone.
            layers.Add(new HN_GlassTableModel_Component("6", 6.0, null) { SelectedExtensionType = COMPONENT_EXTENSION_TYPE.OutsideOnly });
            layers.Add(new HN_GlassTableModel_Component("4", 4.0, null) { SelectedExtensionType = COMPONENT_EXTENSION_TYPE.InsideOnly });
            var presenter = new HN_GlassPanelTableController(model, null);
            bool[] shown = null;
            // Only the first three flags, inside, insulation and outside, are kept; the input flag
            // is ignored.
            presenter.SetTotalThicknessVisibility += (inside, insulation, outside, input) => shown = new[] { inside, insulation, outside };

            // The visibility flags come from the layers' extension types: the outside-only and
            // inside-only layers turn on the outside and inside totals, and insulation stays
            // hidden, giving {true, false, true}.
            presenter.ValidateExtendFieldInComposition();

            Assert.Equal(new[] { true, false, true }, shown);
        }
    }
}
