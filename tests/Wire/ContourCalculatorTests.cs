/*
 * Checks a 2D contour calculator for parametric block footprints. Sides are added in order, each
 * with a turn angle from the previous direction, and begin points are then computed.
 * RebuildContour resizes one side and changes another so the contour stays closed. It returns
 * false and leaves lengths unchanged when it refuses. The tests cover a rectangle, refused
 * requests and an L shape where the compensating side runs the same way as the resized one.
 */
using Kernel.dotnet.ParametricBlocks;
using Kernel.dotnet.Wireframe;
using Xunit;

namespace Tests.Wire
{
    public class ContourCalculatorTests
    {
        // A 1000 x 500 rectangular block footprint, walked counterclockwise from the origin.
        private static ParametricBlock2DContourCalculator Rectangle()
        {
            var c = new ParametricBlock2DContourCalculator();
            c.AddSide(ObjectParameter.Width, 1000);
            // Each side turns +π/2 from the last, so the walk from the origin goes right 1000, up
            // 500, left 1000 and down 500.
            c.AddSide(ObjectParameter.Depth, 500, System.Math.PI / 2);
            c.AddSide(ObjectParameter.Length, 1000, System.Math.PI / 2);
            c.AddSide(ObjectParameter.Height, 500, System.Math.PI / 2);
            c.CalculateBeginPoints();
            return c;
        }

        [Fact]
        public void ResizingASideMovesTheOppositeSideAndLaysTheContourOutAgain()
        {
            var c = Rectangle();

            // Depth 500→800 lifts the top side by 300, so the downward Height grows to 800 and
            // Length starts at (1000, 800) with its length unchanged.
            Assert.True(c.RebuildContour(ObjectParameter.Depth, 800, false));

            Assert.Equal(800, c.GetSideLength(ObjectParameter.Height), 6);
            Assert.Equal(1000, c.GetSideLength(ObjectParameter.Length), 6);
            Assert.Equal(1000, c.SideBegining(ObjectParameter.Length).x, 6);
            Assert.Equal(800, c.SideBegining(ObjectParameter.Length).y, 6);
            Assert.Equal(800, c.SideBegining(ObjectParameter.Height).y, 6);
        }

        [Fact]
        public void ResizesOutsideTheBoundsOrOfNoSideAreRefusedAndChangeNothing()
        {
            var c = Rectangle();

            // The opposite side would shrink to 200, under the 300 that a side may have.
            Assert.False(c.RebuildContour(ObjectParameter.Depth, 200, false));
            // Radius is no side of this contour, so the request is refused.
            Assert.False(c.RebuildContour(ObjectParameter.Radius, 700, false));
            // Asking for the length a side already has is refused as well.
            Assert.False(c.RebuildContour(ObjectParameter.Depth, 500, false));
            // After the three refused calls, both Depth and its opposite side keep their 500.
            Assert.Equal(500, c.GetSideLength(ObjectParameter.Depth), 6);
            Assert.Equal(500, c.GetSideLength(ObjectParameter.Height), 6);

            // The smallest depth offered keeps the opposite side at its minimum, within the
            // bisection's step.
            Assert.InRange(c.GetMin(ObjectParameter.Depth), 300, 320);
        }

        [Fact]
        public void ResizingOneOfTwoSidesRunningTheSameWayShrinksTheOtherAndKeepsTheContourClosed()
        {
            // An L-shaped footprint: two upward sides (Depth, Side1) and two leftward ones.
            var c = new ParametricBlock2DContourCalculator();
            c.AddSide(ObjectParameter.Length, 2000);
            c.AddSide(ObjectParameter.Depth, 1000, System.Math.PI / 2);
            c.AddSide(ObjectParameter.Side2, 1000, System.Math.PI / 2);
            // The −π/2 turn points Side1 upward again, so the walk is
            // (0,0)→(2000,0)→(2000,1000)→(1000,1000)→(1000,1500)→(0,1500)→(0,0).
            c.AddSide(ObjectParameter.Side1, 500, -System.Math.PI / 2);
            c.AddSide(ObjectParameter.Side3, 1000, System.Math.PI / 2);
            c.AddSide(ObjectParameter.Height, 1500, System.Math.PI / 2);
            c.CalculateBeginPoints();

            // Depth +100 is absorbed by Side1 shrinking 500→400, so the top stays at y 1500 and
            // Height keeps both its start and its 1500 length.
            Assert.True(c.RebuildContour(ObjectParameter.Depth, 1100, false));

            Assert.Equal(400, c.GetSideLength(ObjectParameter.Side1), 6);
            Assert.Equal(1500, c.SideBegining(ObjectParameter.Height).y, 6);
            Assert.Equal(1500, c.GetSideLength(ObjectParameter.Height), 6);
        }
    }
}
