/*
 * Builds two 1000 mm square panes side by side in the x-z plane, sharing the post b-e, inside a
 * zero-filled framework block. It computes covering faces, numbers the wireframe elements and
 * reads the result back as the indexed type. The asserts check the column and line pairs given to
 * the corner vertices and the field counts published as named variables.
 */
using System.Linq;
using System.Runtime.InteropServices;
using Framework3D;
using Kernel.dotnet.Framework;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Wireframe;
using Xunit;

namespace Tests.Frame
{
    public class FrameworkNumberingTests
    {
        [Fact]
        public unsafe void AFacadeOfTwoPanesIsNumberedByColumnsAndLines()
        {
            var block = (H_3DFramework*)Marshal.AllocHGlobal(sizeof(H_3DFramework));
            for (int i = 0; i < sizeof(H_3DFramework); i++) ((byte*)block)[i] = 0;
            var framework = new Framework3D.VirtualDatabase.Framework(new FrameworkPtr(block));
            WireframeModel model = framework.Wireframe;
            model.BeginOperation();
            WireframeVertex a = model.AddVertex(new Vect3(0, 0, 0));
            WireframeVertex b = model.AddVertex(new Vect3(1000, 0, 0));
            WireframeVertex c = model.AddVertex(new Vect3(2000, 0, 0));
            WireframeVertex d = model.AddVertex(new Vect3(2000, 0, 1000));
            WireframeVertex e = model.AddVertex(new Vect3(1000, 0, 1000));
            WireframeVertex f = model.AddVertex(new Vect3(0, 0, 1000));
            model.AddEdge(a, b); model.AddEdge(b, c); model.AddEdge(c, d); model.AddEdge(d, e);
            // b-e is the shared middle post; without it the outline would be a single pane of 2000
            // by 1000.
            model.AddEdge(e, f); model.AddEdge(f, a); model.AddEdge(b, e);
            model.EndOperation();
            model.UpdateCoveringFaces();

            var indexed = (IndexedWireframeObjects)framework.NumberWireframeElements();

            // Columns count from the left, lines from the bottom; two panes side by side give two
            // horizontal fields and one vertical field.
            Assert.Equal(new[] { 1, 1 }, indexed.IndexedVertices[a]);
            Assert.Equal(new[] { 2, 1 }, indexed.IndexedVertices[b]);
            Assert.Equal(new[] { 3, 2 }, indexed.IndexedVertices[d]);
            Assert.Equal(new[] { 1, 2 }, indexed.IndexedVertices[f]);
            // Six vertices in the model, each numbered once.
            Assert.Equal(6, indexed.IndexedVertices.Count);
            Assert.Contains(System.Tuple.Create("NumFH", 2), indexed.Variables);
            Assert.Contains(System.Tuple.Create("NumFV", 1), indexed.Variables);
        }
    }
}
