/*
 * Builds one rectangular facade wireframe and hands it to Static3DReportHelper.GetStaticReportData
 * with a render callback. The callback is called once per view and returns a bitmap, so the tests
 * can record which views are asked for and in what order. They check the displacement limits the
 * report carries, and that a view rendered as null gives no report and no edge groups.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Framework3D.Static3D;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Wireframe;
using Kernel.dotnet.wrapper;
using Xunit;

namespace Tests.Frame
{
    public class Static3DReportTests
    {
        /// <summary>
        /// Four vertices in the x-z plane, 1000 wide and 2000 high, joined into a closed loop. The
        /// edits sit between BeginOperation and EndOperation, and UpdateCoveringFaces runs after
        /// them so the loop has its covering face before the model is returned.
        /// </summary>
        private static WireframeModel Facade()
        {
            var model = new Structure().Wireframe;
            model.BeginOperation();
            WireframeVertex a = model.AddVertex(new Vect3(0, 0, 0)), b = model.AddVertex(new Vect3(1000, 0, 0));
            WireframeVertex c = model.AddVertex(new Vect3(1000, 0, 2000)), d = model.AddVertex(new Vect3(0, 0, 2000));
            model.AddEdge(a, b); model.AddEdge(b, c); model.AddEdge(c, d); model.AddEdge(d, a);
            model.EndOperation();
            model.UpdateCoveringFaces();
            return model;
        }

        [Fact]
        public void TheReportCarriesTheFourViewsAndTheModelsDisplacementLimits()
        {
            var staticModel = new Static3DModel(BuildingTypeEnum.CanopyPillar);
            var views = new List<Static3DReportView>();
            List<System.Tuple<List<WireframeEdge>, int>> groups;

            // The callback adds each requested view to the list before returning a bitmap, so the
            // joined string checks both the set of views and their order.
            Framework3DStatic3D report = Static3DReportHelper.GetStaticReportData(Facade(), staticModel,
                (g, view) => { views.Add(view); return new Bitmap(8, 8); }, out groups);

            Assert.Equal("Results,Executed,Normal,CorrectEdges", string.Join(",", views));
            Assert.NotNull(report.ConstructionView);
            Assert.NotNull(report.CorrectEdgesView);
            // The limits follow a fixed order, so Limits[0] is Mullions and Limits[2] is
            // TransomsFacadeY.
            Assert.Equal("Mullions,TransomsFacadeX,TransomsFacadeY,Rafters,TransomsRoofX,TransomsRoofY", string.Join(",", report.Limits.Select(l => l.Type)));
            // Mullions: span/150 or 15 mm; facade transoms across: span/500 or 3 mm.
            Assert.Equal(150, report.Limits[0].Relative);
            Assert.Equal(15, report.Limits[0].Absolute);
            Assert.Equal(500, report.Limits[2].Relative);
            Assert.Equal(3, report.Limits[2].Absolute);
        }

        [Fact]
        public void AViewThatFailsToRenderAbortsTheReport()
        {
            List<System.Tuple<List<WireframeEdge>, int>> groups;

            // Only the Normal view renders as null. The helper then returns null, and the groups
            // out parameter is empty rather than partly filled.
            Framework3DStatic3D report = Static3DReportHelper.GetStaticReportData(Facade(), new Static3DModel(BuildingTypeEnum.CanopyPillar),
                (g, view) => view == Static3DReportView.Normal ? null : new Bitmap(8, 8), out groups);

            Assert.Null(report);
            Assert.Empty(groups);
        }
    }
}
