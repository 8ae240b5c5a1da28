using System.Collections.Generic;
using System.Linq;
using Kernel.StaticConstruction.FrameworkHelper;
using Kernel.StaticConstruction.FrameworkHelper.ModelWrapper;
using Xunit;

namespace Tests.Static
{
    public class ShapeGeometryTests
    {
        private static unsafe StaticConstruction Build(ShapeModel shape)
        {
            var construction = new StaticConstruction((H_StaticConstruction*)null) { ShapeModel = shape };
            construction.LimitChannelDisplacements.Add(LimitChannelDisplacementType.Rafter, 1.5, 300);
            using (var helper = new ShapeGeometryHelper())
                helper.UpdateGeometry(construction);
            return construction;
        }

        [Fact]
        public void OnePaneRoofIsBuiltAndItsSpacingsReadBack()
        {
            var roof = new OnePaneModel { Length = 4000, Height = 3000, B = 4000, Rafters = 2, Transoms = 1 };
            StaticConstruction construction = Build(roof);

            var framework = construction.Framework;
            Assert.Single(framework.Panels);
            Assert.Equal(12, framework.Nodes.Count);
            Assert.Equal(3000, framework.Nodes.Max(n => n.PositionY), 3);
            // The rafters (both sides and two inner ones) carry the rafter limit.
            Assert.Equal(4, framework.Beams.Count(b => b.LimitType == (int)LimitChannelDisplacementType.Rafter));

            ShapeGeometryHelper.UpdateModelDistances(construction);
            Assert.Equal(new List<int> { 1333, 1334 }, roof.RaftersDistances);
            Assert.Equal(new List<int> { 2500 }, roof.TransomsDistances);
        }

        // Six rafters over 4000: each spacing's rounding is carried into the next one only, so
        // the spacings add up to the last rafter's place, 3428.57.
        [Fact]
        public void RoundedSpacingsAddUpToTheLastRaftersPlace()
        {
            var roof = new OnePaneModel { Length = 4000, Height = 3000, B = 4000, Rafters = 6, Transoms = 0 };
            StaticConstruction construction = Build(roof);
            ShapeGeometryHelper.UpdateModelDistances(construction);
            Assert.Equal(new List<int> { 571, 572, 571, 572, 571, 572 }, roof.RaftersDistances);
        }

        [Fact]
        public void SpacingsAreKeptOnlyWithOneValuePerMember()
        {
            var roof = new OnePaneModel { Length = 4000, Height = 3000, B = 4000, Rafters = 2, Transoms = 0, RaftersDistances = new List<int> { 1000, 2000 } };
            StaticConstruction construction = Build(roof);
            ShapeGeometryHelper.UpdateModelDistances(construction);
            Assert.Equal(new List<int> { 1000, 2000 }, roof.RaftersDistances);

            roof.RaftersDistances = new List<int> { 500 };
            construction = Build(roof);
            ShapeGeometryHelper.UpdateModelDistances(construction);
            Assert.Equal(new List<int> { 1333, 1334 }, roof.RaftersDistances);
        }

        /// <summary>
        /// Both panes end on the ridge, whose nodes they share; the roof stands on its outer
        /// horizontal edges, the eaves (pinned supports), not on the ridge that the panes share.
        /// </summary>
        [Fact]
        public void TwoPanesShareTheirRidgeAndStandOnTheirEaves()
        {
            var roof = new TwoPanesModel { Length = 4000, H1 = 2000, B1 = 2000, H2 = 2000, B2 = 2000 };
            var framework = Build(roof).Framework;

            Assert.Equal(2, framework.Panels.Count);
            Assert.Equal(6, framework.Nodes.Count);
            Assert.Equal(4, framework.Supports.Count);
            Assert.All(framework.Supports, s => Assert.Equal(0, s.Node.PositionY, 3));
            Assert.All(framework.Supports, s => Assert.Equal(StaticSupportDisplayType.SSDT_PINNED, s.Type));
        }

        /// <summary>
        /// A support row 1000 down the 5000 long slope from the top edge of a roof rising 3000
        /// over 4000 lies at a height of 3000 - 600, where it meets each rafter.
        /// </summary>
        [Fact]
        public void SupportRowLiesAcrossThePanelAtItsDistance()
        {
            var roof = new OnePaneModel { Length = 4000, Height = 3000, B = 4000, Rafters = 1, Transoms = 0 };
            roof.SupportFixation.Panel1InternalSupports.Add(new StaticInternalSupportFixation(BeamLoadSupportType.BLST_PINNED, 1000, 1));
            var framework = Build(roof).Framework;

            var row = framework.Supports.OfType<Kernel.StaticConstruction.FrameworkHelper.ModelWrapper.View3D.StaticViewSupportFixation>().ToList();
            Assert.Equal(3, row.Count);
            Assert.All(row, s => Assert.Equal(2400, s.Node.PositionY, 3));
            Assert.All(row, s => Assert.Equal(StaticSupportDisplayType.SSDT_PINNED, s.Type));
        }
    }
}
