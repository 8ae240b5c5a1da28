/*
 * Tests the glass table model parts on their own, without any dialog: the general part's surface
 * bounds, the commercial part's minimum price, the technical part's colour source flags, and the
 * compositions' thickness totals and article change. A refused value throws a plain Exception and
 * leaves the previous value in place. Parts raise PropertyChanged with the property's name, which
 * the tests collect in lists to check which notices were sent.
 */
using System;
using System.Collections.Generic;
using HDialogsDataModels;
using Xunit;

namespace Tests.Dialogs
{
    /// <summary>
    /// The glass panel table dialog edits its data model part by part; each part checks what it
    /// is given and tells the bound screen what changed.
    /// </summary>
    public class GlassTableModelTests
    {
        [Fact]
        public void SurfaceBoundsAreEditedAndChecked()
        {
            var general = new HN_GlassTableModel_GeneralPart();
            var changed = new List<string>();
            // Names are recorded in order, so the first assertion also checks that each accepted
            // set raises exactly one notice.
            general.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

            general.MinimumSurface = 1000;
            general.MaximumSurface = 500000;
            Assert.Equal(new[] { "MinimumSurface", "MaximumSurface" }, changed);

            // The bounds are checked against each other: a minimum of 600000 above the maximum
            // 500000, or a maximum of 999 below the minimum 1000, throws, and both values stay as
            // they were.
            Assert.Throws<Exception>(() => general.MinimumSurface = 600000);
            Assert.Throws<Exception>(() => general.MaximumSurface = 999);
            Assert.Equal(1000, general.MinimumSurface);
            Assert.Equal(500000, general.MaximumSurface);

            // No maximum means no upper bound.
            general.MaximumSurface = null;
            // With the maximum cleared to null, the same minimum of 600000 that was refused before
            // is accepted.
            general.MinimumSurface = 600000;
            Assert.Equal(600000, general.MinimumSurface);
        }

        [Fact]
        public void NegativeMinimumPriceIsRefusedAndNullClearsIt()
        {
            var commercial = new HN_GlassTableModel_CommercialPart();
            commercial.MinPriceValue = 12.5;

            // A negative price throws and 12.5 remains, while null is accepted and clears the
            // price.
            Assert.Throws<Exception>(() => commercial.MinPriceValue = -1);
            Assert.Equal(12.5, commercial.MinPriceValue);

            commercial.MinPriceValue = null;
            Assert.Null(commercial.MinPriceValue);
        }

        [Fact]
        public void ColourSourceIsEitherColourIdOrSurfaceFinish()
        {
            var technical = new HN_GlassTableModel_TechnicalPart();

            // The two flags exclude each other: setting surface finish clears colour id, and
            // setting colour id clears surface finish.
            technical.UseColorId = true;
            technical.UseSurfaceFinish = true;
            Assert.False(technical.UseColorId);

            technical.UseColorId = true;
            Assert.False(technical.UseSurfaceFinish);

            // Clearing colour id does not turn surface finish back on, so both flags can be false
            // at once.
            technical.UseColorId = false;
            Assert.False(technical.UseSurfaceFinish);
        }
        [Fact]
        public void BuildUpThicknessIsSummedAndBadLayersAreRefused()
        {
            var compositions = new HN_GlassTableModel_Compositions(1, false, true);
            var compound = new HN_GlassTableModel_Compound();
            foreach (var thickness in new[] { "4", "16", "4" })
                compound.Components.Add(new HN_GlassTableModel_Component(thickness, double.Parse(thickness), null));
            compositions.Compounds.Add(compound);

            // The total is the sum of the layer thicknesses, 4 + 16 + 4 = 24, stored both as the
            // text "24.0" and as the number 24.
            Assert.True(compositions.CalculateThicknessExpression(true));
            Assert.Equal("24.0", compositions.TotalThicknessForExpression);
            Assert.Equal(24, compositions.TotalThickness);

            // An automatic layer ("@") keeps a larger total but never a smaller one.
            compound.Components[1].ThicknessExpression = "@";
            // With the middle layer automatic, the fixed layers add up to 4 + 4 = 8: a typed total
            // of 30 is kept as "30", while 5, below 8, is raised to "8.0".
            compositions.TotalThicknessForExpression = "30";
            Assert.True(compositions.CalculateThicknessExpression(true));
            Assert.Equal("30", compositions.TotalThicknessForExpression);
            compositions.TotalThicknessForExpression = "5";
            Assert.True(compositions.CalculateThicknessExpression(true));
            Assert.Equal("8.0", compositions.TotalThicknessForExpression);

            // Text that is not a number makes the calculation return false, and the total keeps
            // its last value "8.0".
            compound.Components[0].ThicknessExpression = "abc";
            Assert.False(compositions.CalculateThicknessExpression(true));
            Assert.Equal("8.0", compositions.TotalThicknessForExpression);
        }

        [Fact]
        public void ArticleChangeAppliesToABuildUpWithALayerWithoutMaterial()
        {
            var compositions = new HN_GlassTableModel_Compositions(1, false, true);
            var compound = new HN_GlassTableModel_Compound();
            compound.Components.Add(new HN_GlassTableModel_Component("4", 4.0, null));
            // The first layer has no material model and the second has one; setting the article
            // changes the second layer's material parent type to the display-gap type, renames the
            // first layer to the pane label and raises a notice for FixedGlazingArticle.
            compound.Components.Add(new HN_GlassTableModel_Component("16", 16.0, new HN_MaterialModel("")));
            compositions.Compounds.Add(compound);
            var changed = new List<string>();
            compositions.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

            compositions.FixedGlazingArticle = 2;

            Assert.Equal((byte)PARENT_MATERIAL_TYPE.E_MATERIAL_DISPLAY_GAP, compound.Components[1].MaterialData.ParentType);
            Assert.Equal("1. pane thickness [mm]:", compound.Components[0].Name);
            Assert.Contains("FixedGlazingArticle", changed);
        }
    }
}
