/*
 * Runs the static calculation and the rain load setting on vertical walls, each built as four
 * edges in the x-z plane. The first test calculates without calling UpdateCoveringFaces and
 * expects a refusal with error 507, leaving the static model unapproved and without reactions. The
 * second builds the same wall at two heights and compares the number of point loads the setting
 * puts on its edges.
 */
using System.Linq;
using Framework3D.Static3D;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Wireframe;
using Xunit;

namespace Tests.Frame
{
    public class Static3DCalculationTests
    {
        [Fact]
        public void AFrameworkWithoutCoveringFacesIsRefusedForWantOfStaticProfiles()
        {
            var structure = new Structure();
            WireframeModel model = structure.Wireframe;
            model.BeginOperation();
            WireframeVertex a = model.AddVertex(new Vect3(0, 0, 0));
            WireframeVertex b = model.AddVertex(new Vect3(1000, 0, 0));
            WireframeVertex c = model.AddVertex(new Vect3(1000, 0, 2000));
            WireframeVertex d = model.AddVertex(new Vect3(0, 0, 2000));
            model.AddEdge(a, b);
            model.AddEdge(b, c);
            model.AddEdge(c, d);
            model.AddEdge(d, a);
            model.EndOperation();
            var staticModel = new Static3DModel(BuildingTypeEnum.VerticalWall);
            int progressCalls = 0;

            Static3DError error;
            // The progress callback only counts its calls; the count is never asserted.
            bool ok = Static3DCalculationHelper.CalculateStatic(model, staticModel, p => progressCalls++, out error);

            // The asserts expect one face on the model once the call has returned, although faces
            // were not updated before it.
            Assert.Single(model.Faces);
            Assert.False(ok);
            Assert.Equal(507, error.ErrorCode);
            Assert.False(staticModel.CalculationApproved);
            Assert.Empty(staticModel.Reactions);
        }

        // The rain load setting (Italy's hk) on a wall of 1000 x 2000: drop planes every 500 mm from
        // 1200 mm above the wall's foot, each giving a point load on both posts. A wall standing
        // 10 m up takes the loads of one on the ground.
        [Fact]
        public void TheRainLoadSettingLoadsAWallUpHighAsOneOnTheGround()
        {
            Assert.Equal(4, RainPointLoads(0));
            // From the foot, drop planes at 1200 and 1700 mm fit inside the 2000 mm wall, and two
            // planes on two posts give 4 loads; the same count at z = 10000 shows the planes are
            // measured from the wall's foot, not from z = 0.
            Assert.Equal(4, RainPointLoads(10000));
        }

        private static int RainPointLoads(double z)
        {
            WireframeModel model = new Structure().Wireframe;
            model.BeginOperation();
            WireframeVertex a = model.AddVertex(new Vect3(0, 0, z)), b = model.AddVertex(new Vect3(1000, 0, z));
            WireframeVertex c = model.AddVertex(new Vect3(1000, 0, z + 2000)), d = model.AddVertex(new Vect3(0, 0, z + 2000));
            model.AddEdge(a, b); model.AddEdge(b, c); model.AddEdge(c, d); model.AddEdge(d, a);
            model.EndOperation();
            model.UpdateCoveringFaces();
            string saved = null;
            // Only a true result is required; the string passed by ref starts null and is not
            // inspected afterwards.
            Assert.True(Static3DUtilities.ApplyItalyHkSettingsToModel(model, 2, "500", ref saved));
            // Counts point loads over every edge and ignores other load kinds.
            return model.Edges.Sum(e => e.Loads.Count(l => l is WireframePointLoad));
        }
    }
}
