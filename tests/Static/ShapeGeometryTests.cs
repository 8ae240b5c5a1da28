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
    }
}
