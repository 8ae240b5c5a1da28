/*
 * Tests that a Structure's wireframe survives a write and read through the memory buffer, and that
 * a copied face does not alter its source's symbol list. Each round trip runs in two passes. A
 * sizer pass measures the byte count, a writer of that size takes the same data, and a reader over
 * the writer's buffer fills a fresh Structure. Model edits sit between BeginOperation and
 * EndOperation.
 */
using System.Linq;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet.Wireframe;
using Xunit;

namespace Tests.Wire
{
    public class WireframeSerializationTests
    {
        [Fact]
        public void AWrittenStructureIsReadBackThroughTheMemoryBuffer()
        {
            var source = new Structure();
            WireframeModel model = source.Wireframe;
            model.BeginOperation();
            WireframeVertex corner = model.AddVertex(new Vect3(0, 0, 0));
            model.AddEdge(corner, model.AddVertex(new Vect3(0, 0, 1000)));
            model.AddEdge(corner, model.AddVertex(new Vect3(1000, 0, 0)));
            model.EndOperation();
            // Numbering runs after EndOperation so the corner's EndEdges slots are filled; the
            // read-back check below expects them to survive.
            corner.UpdateNumbering();

            // Write must succeed on both passes; the sizer's getSize gives the writer its exact
            // capacity.
            var sizer = new HN_MemorySizer();
            Assert.True(source.Write(sizer));
            var writer = new HN_MemoryBufferWriter(sizer.getSize());
            Assert.True(source.Write(writer));
            var reader = new HN_MemoryBufferReader(writer, false);
            var copy = new Structure();
            Assert.True(copy.Read(reader));

            Assert.Equal(3, copy.Wireframe.Verts.Count());
            Assert.Equal(2, copy.Wireframe.Edges.Count());
            // The origin is the only vertex with zero length, since the other two lie 1000 away,
            // so Single picks the shared corner.
            WireframeVertex readCorner = copy.Wireframe.Verts.Single(v => v.Coords.Length == 0);
            Assert.Equal(2, readCorner.Degree);
            // Slots 0 to 7 are scanned and nulls dropped; exactly two must be set, each an edge of
            // the corner.
            var numbered = Enumerable.Range(0, 8).Select(i => readCorner.EndEdges[i]).Where(e => e != null).ToList();
            Assert.Equal(2, numbered.Count);
            Assert.All(numbered, e => Assert.Contains(e, readCorner.Edges));
        }

        // An add-on infill made from selected nodes (as the create-add-on-infill tool makes it) is saved and read back.
        [Fact]
        public void AnAddonInfillMadeFromNodesIsWrittenAndReadBack()
        {
            var source = new Structure();
            WireframeModel model = source.Wireframe;
            model.BeginOperation();
            var nodes = new[] { new Vect3(0, 0, 0), new Vect3(1000, 0, 0), new Vect3(1000, 1000, 0), new Vect3(0, 1000, 0) }.Select(p => model.AddVertex(p)).ToList();
            // At i = 3, (3 + 1) % 4 = 0 links the last node back to the first, closing the square.
            for (int i = 0; i < 4; i++)
                model.AddEdge(nodes[i], nodes[(i + 1) % 4]);
            // The normal (0, 0, 1) is perpendicular to the square, which lies in the z = 0 plane.
            Assert.NotNull(model.AddAddonInfill(nodes, new GlmSharp.vec3(0, 0, 1)));
            model.EndOperation();

            var sizer = new HN_MemorySizer();
            Assert.True(source.Write(sizer));
            var writer = new HN_MemoryBufferWriter(sizer.getSize());
            Assert.True(source.Write(writer));
            var copy = new Structure();
            Assert.True(copy.Read(new HN_MemoryBufferReader(writer, false)));
            Assert.Equal(4, copy.Wireframe.AddonInfills.Single().Vertices.Count());
        }

        // A face copied from another keeps its own infill symbols when the other refreshes its drawing data.
        [Fact]
        public void ACopiedFaceKeepsItsInfillSymbolsApart()
        {
            var model = new WireframeModel();
            model.BeginOperation();
            WireframeFace face = model.AddFace(new[] { new Vect3(0, 0, 0), new Vect3(1000, 0, 0), new Vect3(1000, 0, 1000), new Vect3(0, 0, 1000) });
            face.FuSymbolNo.AddRange(new[] { 1, 2, 3 });
            var copy = new WireframeFace(face.Verts, face.Edges, face, model);
            model.EndOperation();

            copy.RefreshInfillDrawingData();

            // The original is checked, not the copy, so the assertion shows whether the copy's
            // refresh reached the original's list.
            Assert.Equal(new[] { 1, 2, 3 }, face.FuSymbolNo);
        }
    }
}
