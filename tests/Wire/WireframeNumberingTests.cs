/*
 * Checks that numbering a wireframe vertex fills its end-edge slots with the edges meeting there.
 * A corner with one vertical and one horizontal edge must end up with exactly those two edges
 * among its eight slots, and its numbering must be marked valid.
 */
using System.Linq;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Wireframe;
using Xunit;

namespace Tests.Wire
{
    public class WireframeNumberingTests
    {
        [Fact]
        public void ACornerOfTwoEdgesGetsBothEdgeEndsNumbered()
        {
            var model = new WireframeModel();
            WireframeVertex corner = model.AddVertex(new Vect3(0, 0, 0));
            WireframeEdge side = model.AddEdge(corner, model.AddVertex(new Vect3(0, 0, 1000)));
            WireframeEdge bottom = model.AddEdge(corner, model.AddVertex(new Vect3(1000, 0, 0)));

            corner.UpdateNumbering();

            var numbered = Enumerable.Range(0, 8).Select(i => corner.EndEdges[i]).Where(e => e != null).ToList();
            Assert.Equal(2, corner.Edges.Count());
            Assert.Equal(2, numbered.Count);
            Assert.Contains(side, numbered);
            Assert.Contains(bottom, numbered);
            Assert.True(corner.IsNumberingValid);
        }
    }
}
